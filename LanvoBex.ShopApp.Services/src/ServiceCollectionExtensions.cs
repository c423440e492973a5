/*
 * Registers the business services in dependency injection and binds ServiceOptions from the
 * configure delegate. All services are transient except IFileService, which is a singleton, so one
 * instance is shared by every consumer.
 */
using Microsoft.Extensions.DependencyInjection;
using LanvoBex.ShopApp.Repository;

namespace LanvoBex.ShopApp.Services;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Returns the same collection it was given, so further registrations can be chained.
    /// </summary>
    public static IServiceCollection AddBusinessService(this IServiceCollection services, Action<ServiceOptions> configure)
    {

        // The configure delegate runs when ServiceOptions is first resolved, not during this call.
        return services
            //配置服务
            .Configure(configure)
            //商品服务
            .AddTransient<IProductService, ProductService>()
            .AddTransient<IAccountService, AccountService>()
            .AddTransient<INotificationService, NotificationService>()
            .AddTransient<IBaseDataService, BaseDataService>()
            .AddTransient<IShopService, ShopService>()
            .AddTransient<IShoppingCartService, ShoppingCartService>()
            .AddTransient<INoticeService, NoticeService>()
            .AddTransient<IPromotionService, PromotionService>()
            .AddTransient<IOrderService, OrderService>()
            .AddTransient<IProductService, ProductService>()
            //文件空间服务
            .AddSingleton<IFileService, FileService>()
            .AddTransient<IShelfService, ShelfService>()
            ;
    }
}
