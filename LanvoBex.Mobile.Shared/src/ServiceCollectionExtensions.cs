/*
 * Registers one chosen region-pick implementation in dependency injection.
 */
using LanvoBex.Mobile.Shared.Components;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.Mobile.Shared
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddRegionPick<TService>(this IServiceCollection services)
            where TService : class, IRegionPickService
        {
            // Transient lifetime: every resolution of IRegionPickService builds a fresh TService.
            return services.AddTransient<IRegionPickService, TService>();
        }
    }
}
