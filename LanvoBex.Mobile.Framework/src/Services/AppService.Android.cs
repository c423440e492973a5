/*
 * Runs the application's startup services on Android by asking the platform-wide service factory
 * for a runner built from RunningServices. The factory is read once at construction, so the
 * platform must be initialised first or the constructor throws.
 */
using LanvoBex.Mobile.Core.Services;
using LanvoBex.Mobile.Framework.Helper;
using NLog;
using System;
using System.Collections.Generic;
using LanvoBex.Mobile.Framework.ALocation;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.Mobile.Framework.Services;

public class AppService : IAppService
{
    private readonly IPlatformAppServiceFactory _factory = WPlatform.Instance.AppServiceFactory;

    public AppService()
    {
        CheckFactory();
    }

    public IEnumerable<IAppRunningService> RunningServices { get; set; }


    private void CheckFactory()
    {
        if (_factory == null)
        {
            throw new NullReferenceException(
                "you must use the WPlatform.Init() method to the IPlatformAppServiceFactory  be  initialized before using it ");
        }
    }


    public void Run()
    {
        var applicationRunningService = _factory.CreateService(RunningServices);
        applicationRunningService?.Run();
    }
}
