using System.Reflection;
using AutoMapper;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Shared;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Handlers;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using Microsoft.Extensions.DependencyInjection;
using LanvoBex.Mobile.Framework.Services;
using LanvoBex.Mobile.Shared.Services;
#if !ANDROID
using LanvoBex.Device.Stub;
#endif

namespace LanvoBex.ShopApp;

/// <summary>
/// The start-up steps MauiProgram.CreateMauiApp chains on the builder; each registers one part of
/// the app.
/// </summary>
public static class MauiAppBuilderExtensions
{
    /// <summary>Setting (environment variable) holding the REST API's base address.</summary>
    public const string ApiUrlSetting = "LANVOBEX_API_URL";

    const string DefaultApiUrl = "http://127.0.0.1:5080/";

    /// <summary>
    /// The REST APIs on the named client "gartedor": base address from the setting, bearer token
    /// from PreferenceService. The platform context is not needed by the REST part itself.
    /// </summary>
    public static MauiAppBuilder UseGartedorA1RestApi(this MauiAppBuilder builder, Func<object> context)
    {
        builder.Services.AddHttpClientApi(options =>
        {
            var url = Environment.GetEnvironmentVariable(ApiUrlSetting);
            options.BaseUrl = string.IsNullOrWhiteSpace(url) ? DefaultApiUrl : url;
            options.TokenFactory = PreferenceService.GrantAsync;
        });
        return builder;
    }

    /// <summary>
    /// IMapper with the model profiles (AddObjectMapping) and the ones configure adds. Every profile
    /// of the app assembly is added by configure, so the assembly gives nothing more to scan.
    /// </summary>
    public static MauiAppBuilder UseAutoMapper(this MauiAppBuilder builder, Func<Assembly> assembly, Action<IMapperConfigurationExpression> configure)
    {
        builder.Services.AddObjectMapping(configure);
        return builder;
    }

    /// <summary>The local SQLite database (DataContext) and the data service over it.</summary>
    public static MauiAppBuilder ConfigureSqlite(this MauiAppBuilder builder, Action<DataContextOptions> configure)
    {
        builder.Services.Configure(configure);
        builder.Services.AddSingleton<DataContext>();
        builder.Services.AddSingleton<ILocalDataService, LocalDataService>();
        return builder;
    }

    /// <summary>The business services with their options.</summary>
    public static MauiAppBuilder ConfigureServices(this MauiAppBuilder builder, Action<ServiceOptions> configure)
    {
        builder.Services.AddBusinessService(configure);
        return builder;
    }

    /// <summary>The app's own services, handlers and view models that pages reach through ServiceLocator.</summary>
    public static MauiAppBuilder InstallContext(this MauiAppBuilder builder)
    {
        builder.Services.AddMemoryCache();
        builder.Services.AddObjectValidation();
        builder.Services.AddViewModels();
        builder.Services.AddRegionPick<RegionPickService>();
        builder.Services.AddSingleton<ITrackingService, TrackingService>();
#if ANDROID
        builder.Services.AddSingleton<IKeyboardService, KeyboardService>();
#else
        // The phone's keyboard and the payment SDKs are Android-only: their stand-ins (stubs/Device, stubs/Payments).
        builder.Services.AddSingleton<IKeyboardService, HostKeyboardService>();
        builder.Services.AddSingleton<IWechatService, WechatService>();
        builder.Services.AddSingleton<UMSPayService>();
#endif
        builder.Services.AddSingleton<WebapiHostService>();
        builder.Services.AddSingleton<ShoppingCartHandler>();
        builder.Services.AddSingleton<ProductStockRunningModel>();
        return builder;
    }

    public static MauiAppBuilder UseBlazorWebView(this MauiAppBuilder builder)
    {
        builder.Services.AddMauiBlazorWebView();
        return builder;
    }

    /// <summary>
    /// Runs the install step now, while services can still be added, with a provider over what is
    /// registered so far.
    /// </summary>
    public static MauiAppBuilder UseInstall(this MauiAppBuilder builder, Action<IServiceProvider> install)
    {
        install(builder.Services.BuildServiceProvider());
        return builder;
    }
}
