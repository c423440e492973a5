/*
 * Factory that builds the platform's IAppService from a set of IAppRunningService instances.
 */
using LanvoBex.Mobile.Core.Services;
using LanvoBex.Mobile.Framework.Services;
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework
{
    public interface IPlatformAppServiceFactory
    {
        IAppService CreateService(IEnumerable<IAppRunningService> services);
    }
}
