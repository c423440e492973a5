/*
 * Registration helpers that add the WeChat and UMS payment services to the dependency container.
 * Each returns the same collection, so calls can be chained.
 */
using Android.Content;
using LanvoBex.Mobile.Shared.UMS;
using LanvoBex.Mobile.Shared.Wechat;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace LanvoBex.Mobile.Shared.Services
{
    public static class ServiceExtension
    {
        public static IServiceCollection EnableWechat(this IServiceCollection serviceCollection, string appId)
        {
            serviceCollection.AddSingleton<WechatService>();
            // The interface resolves to the single concrete instance registered above, and the app
            // id is set when it is first resolved, so both registrations share one instance.
            serviceCollection.AddSingleton<IWechatService, WechatService>(provider =>
            {
                var s = provider.GetService<WechatService>();
                s.AppId = appId;
                return s;
            });


            return serviceCollection;
        }


        public static IServiceCollection EnableUMSPay(this IServiceCollection serviceCollection, Func<Android.Content.Context> context)
        {
            serviceCollection.AddSingleton(_=>new UMSPayService(context));


            return serviceCollection;
        }
    }
}
