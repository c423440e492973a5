/*
 * Application service holding a collection of running services and a Run entry point that starts
 * the application.
 */
using LanvoBex.Mobile.Core.Services;
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework.Services
{
    public interface IAppService
    {
        /// <summary>
        /// 应用级服务
        /// </summary>
        IEnumerable<IAppRunningService> RunningServices { get; set; }

        /// <summary>
        /// 启动
        /// </summary>
        void Run();
    }
}
