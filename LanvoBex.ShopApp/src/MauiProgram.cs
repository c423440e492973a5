using System;
using System.IO;
#if ANDROID
using AndroidMapBinding;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
#endif
using AutoMapper;
using Acr.UserDialogs;
using CommunityToolkit.Maui;
#if ANDROID
using UPayBinding;
#endif
using LanvoBex.ShopApp.Mapping;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Models;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Repository;
using LanvoBex.Mobile.Framework.Control;
#if ANDROID
using LanvoBex.ShopApp.Context;
using LanvoBex.Mobile.Framework.Droid;
#endif
#if ANDROID
using LanvoBex.Mobile.Framework.Handlers;
#endif
using LanvoBex.Mobile.Framework.Helper;
#if ANDROID
using LanvoBex.ShopApp.Renderer;
#endif
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Control;
#if ANDROID
using LanvoBex.ShopApp.Views.Login;
#endif
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Platform;
using MudBlazor.Services;
using ZXing.Net.Maui;
using FileSystem = Microsoft.Maui.Storage.FileSystem;
#if ANDROID
using AppContext = LanvoBex.ShopApp.Context.AppContext;
#endif

namespace LanvoBex.ShopApp;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
        {
            if (args.ExceptionObject is not Exception e)
            {
                return;
            }

            e.Track();
        };
        
        var builder = MauiApp.CreateBuilder();
        builder
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("Roboto-Light", "RobotoLight");
                fonts.AddFont("Roboto-Regular", "RobotoRegular");
                fonts.AddFont("FluentSystemIcons-Filled.ttf", "FluentIconsFilled");
                fonts.AddFont("FluentSystemIcons-Regular.ttf", "FluentIconsRegular");
            })
            .ConfigureMauiHandlers(handler =>
            {
#if ANDROID
                handler.AddCompatibilityRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer));
                handler.AddCompatibilityRenderer(typeof(AMapView), typeof(AMapViewRenderer));
                handler.AddHandler(typeof(Microsoft.Maui.Controls.Frame), typeof(FixFrameRenderer));
                handler.AddHandler<PdfViewer, PdfViewerHandler>();
                handler.AddCompatibilityRenderer<MarqueeLabel, MarqueeLabelRenderer>();
#endif
                handler.AddHandler<FixLabel, CustomLabelHandler>();
                
            })
#if ANDROID
            .ConfigureLifecycleEvents(events =>
            {
                events.AddAndroid(android => android
                    .OnApplicationCreate(UserDialogs.Init));
            })
            .ConfigureEffects(effectsBuilder =>
            {
                effectsBuilder.AddCompatibilityEffects();
            })
            .UseGartedorA1RestApi(() => MainApplication.CurrentContext)
#else
            .UseGartedorA1RestApi(() => null)
#endif
            .UseAutoMapper(() => typeof(MauiProgram).Assembly,
                expression =>
                {
                    expression.AddProfile<GenericPickProfile>();
                    expression.AddProfile<AppProfile>();
                })
            .ConfigureSqlite(options =>
            {
                options.Tracer = log =>
                {
                };
                options.Database = Path.Combine(FileSystem.AppDataDirectory, "welnoto.lanvobex.shopapp.db3");
            })
            .ConfigureServices(options =>
            {
                options.CacheDirectory = FileSystem.CacheDirectory;
            })
            .UseMauiApp<App>()
            .UseMauiCompatibility()
            .InstallContext()
            .UseBlazorWebView()
            .UseInstall(serviceProvider =>
            {
                ConfigureControlHandler();

                builder.Services.AddMauiBlazorWebView();
#if DEBUG
        builder.Services.AddBlazorWebViewDeveloperTools();
        builder.Logging.AddDebug();
#endif
                builder.Services.AddMudServices();

                builder.Services.AddMauiBlazorWebView();

#if ANDROID
                builder.Services.AddUPayService("", "https://pay.example")
                    .Configure<AndroidUPayImplementation>().Configure<UPayCallback>();
                builder.Services.AddScoped<SecurityCryptionUtil>();
                builder.Services.AddSingleton<AppContext>();
                builder.Services.AddTransient<LanvoBex.ShopApp.Views.Login.CreateShopPage>();
                builder.Services.AddTransient<LanvoBex.ShopApp.Views.Personal.PersonalPage>();
                builder.Services.AddTransient<LanvoBex.ShopApp.Views.Index.IndexPage>();
                builder.Services.AddTransient<LanvoBex.ShopApp.Views.Personal.AccountSettings.AccountSettingsPage>();
                
                using var unlockService = serviceProvider.CreateScope();
                unlockService.ServiceProvider.SetUPayManager(sp => sp.GetService<Click2Pay.UPayAdapterAndroid>());

                var appContext = serviceProvider.GetService<AppContext>();
                appContext.LoadAppSetting();
#endif
            });
        return builder.Build();
    }

    /// <summary>
    /// 控件渲染配置
    /// </summary>
    static void ConfigureControlHandler()
    {
#if ANDROID
        // 移除Entry黑线
        EntryHandler.Mapper.AppendToMapping("RemoveEntryBorder", (handler, view) =>
        {
            handler.PlatformView.SetBackgroundColor(Colors.Transparent.ToPlatform());
        });

        // 移除Editor黑线并增加padding
        EditorHandler.Mapper.AppendToMapping("RemoveEditorBorder", (handler, view) =>
        {
            handler.PlatformView.SetPadding(0,6,0,6);
            handler.PlatformView.SetBackgroundColor(Colors.Transparent.ToPlatform());
        });

        // 移除Picker黑线
        PickerHandler.Mapper.AppendToMapping("RemovePickerBorder", (handler, view) =>
        {
            handler.PlatformView.SetBackgroundColor(Colors.Transparent.ToPlatform());
        });


        BlazorWebViewHandler.BlazorWebViewMapper.AppendToMapping("DisableHorizontallyScrolling", (handler, view) =>
        {
            handler.PlatformView.HorizontalScrollBarEnabled = false;
            handler.PlatformView.VerticalScrollBarEnabled = false;
            handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
        });
#endif
    }
#if ANDROID
    internal static void ApplyTransparentStatusBar(Android.App.Activity activity)

    {

        activity.Window.SetFlags(WindowManagerFlags.LayoutNoLimits, WindowManagerFlags.LayoutNoLimits);

        activity.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);

        activity.Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
    }
#endif
}
