/*
 * Registers the product detail view model as transient, so each resolution gets a new instance,
 * and returns the collection for chaining.
 */
using LanvoBex.ShopApp.ViewModels.Sales;

using Mopups.PreBaked.PageModels;
using Mopups.PreBaked.PageModels.Popups;

namespace LanvoBex.ShopApp.Extensions
{
    public static class ServiceExtension
    {
        public static IServiceCollection AddViewModels(this IServiceCollection serviceCollection)
        {
            serviceCollection.AddTransient<ProductDetailViewModel>();
            return serviceCollection;
        }
    }
}
