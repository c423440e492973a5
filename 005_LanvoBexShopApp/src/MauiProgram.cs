using System;
using System.IO;
using AndroidMapBinding;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AutoMapper;
using Acr.UserDialogs;
using CommunityToolkit.Maui;
using UPayBinding;
using LanvoBex.ShopApp.Mapping;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Models;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Repository;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Control.DialogContent;
using LanvoBex.ShopApp.Context;
using LanvoBex.Mobile.Framework.Droid;
using LanvoBex.Mobile.Framework.Handlers;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Printer;
using LanvoBex.ShopApp.Renderer;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Control;
using LanvoBex.ShopApp.Views.Login;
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
using AppContext = LanvoBex.ShopApp.Context.AppContext;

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
                handler.AddCompatibilityRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer));
                handler.AddCompatibilityRenderer(typeof(AMapView), typeof(AMapViewRenderer));
                handler.AddHandler(typeof(Microsoft.Maui.Controls.Frame), typeof(FixFrameRenderer));
                handler.AddHandler<PdfViewer, PdfViewerHandler>();
                handler.AddCompatibilityRenderer<MarqueeLabel, MarqueeLabelRenderer>();
                handler.AddHandler<FixLabel, CustomLabelHandler>();
                
            })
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
            });
        return builder.Build();
    }

    /// <summary>
    /// 控件渲染配置
    /// </summary>
    static void ConfigureControlHandler()
    {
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
    }
    internal static void ApplyTransparentStatusBar(Android.App.Activity activity)

    {

        activity.Window.SetFlags(WindowManagerFlags.LayoutNoLimits, WindowManagerFlags.LayoutNoLimits);

        activity.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);

        activity.Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
    }
}
