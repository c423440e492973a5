using System;
using System.Reflection;
using LanvoBex.Mobile.Framework.Control;
#if ANDROID
using LanvoBex.Mobile.Framework.Handlers;
#endif
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Extensions.DependencyInjection;
#if ANDROID
using Microsoft.Maui.Controls.Compatibility.Hosting;
#endif
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;
#if ANDROID
using Xamarin.CommunityToolkit.Effects;
#endif

namespace LanvoBex.Mobile.Framework.Extensions
{
    public static class ServiceExtension
    {
#if ANDROID
        public static MauiAppBuilder ConfigWithRainbowBox(this MauiAppBuilder builder)
        {
            builder
                .ConfigureEffects(effectsBuilder => AddXamToolkitEffects(effectsBuilder))
                .ConfigureMauiHandlers(handler =>
                {
                    handler.AddCompatibilityRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer));
                    handler.AddCompatibilityRenderer(typeof(AMapView), typeof(AMapViewRenderer));
                    handler.AddCompatibilityRenderers(typeof(Xamarin.CommunityToolkit.UI.Views.MediaElementRenderer).Assembly);
                    //Handlers
                    handler.AddHandler(typeof(FastCarouselView), typeof(FastCarouselViewHandler));
                    handler.AddHandler(typeof(PhotoCollectionView), typeof(PhotoCollectionViewHandler));
                    handler.AddHandler(typeof(NMapView), typeof(NMapViewHandler));
                });
            builder.Services.AddSingleton<IPlatformService, PlatformService>();
            builder.Services.AddSingleton<IAMapService, AMapService>();
            builder.Services.AddSingleton<IKeyboardService, KeyboardService>();
            return builder;
        }

        private static IEffectsBuilder AddXamToolkitEffects(this IEffectsBuilder effectsBuilder)
        {
            effectsBuilder.Add<LifecycleEffect, Xamarin.CommunityToolkit.Android.Effects.LifeCycleEffectRouter>();
            effectsBuilder.Add<VisualFeedbackEffect, Xamarin.CommunityToolkit.Android.Effects.VisualFeedbackEffectRouter>();
            return effectsBuilder;
        }
#endif

        public static IServiceCollection AddLogger(this IServiceCollection services, Assembly assembly, string config = "NLog.config")
        {
            return AddLogger(services, () => assembly, config);
        }

        public static IServiceCollection AddLogger(this IServiceCollection services, Func<Assembly> assemblyGetter, string config = "NLog.config")
        {
            services.Configure<LoggerOptions>(options =>
            {
                options.Assembly = assemblyGetter();
                options.Configuration = config;
            });
            services.AddSingleton<ILoggerFactory, LoggerFactory>();
            return services;
        }
    }
}
