/*
 * Turns a cancellable Refit call into an observable. Observable.FromAsync invokes the call once
 * per subscription and cancels its token when the subscription is disposed, and ShuckApiResponse
 * turns the ApiResponse stream into a stream of T values.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using LanvoBex.ShopApp.Rest.Extensions;
using Refit;

namespace LanvoBex.ShopApp.Services.Extensions
{
    public static class BaseServiceExtension
    {
        public static IObservable<T?> TaskToObservable<T>(this IBaseService baseService, Func<CancellationToken, Task<ApiResponse<T?>>> func)
        {
            return ObservableExtension.ShuckApiResponse(Observable.FromAsync(func));
        }
    }
}
