/*
 * Exposes shop address and shop profile calls as observables. Each method passes an IShopApi call
 * to TaskToObservable, so the request starts only when something subscribes. It runs again for
 * each new subscriber and gets a token that is cancelled when that subscription is disposed.
 */
using System.Reactive.Linq;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Rest.Extensions;
using LanvoBex.ShopApp.Services.Extensions;
using Refit;

namespace LanvoBex.ShopApp.Services;

public class ShopService : IShopService
{
    private IShopApi _shopApi;
    public ShopService(IShopApi shopApi)
    {
        _shopApi = shopApi;
    }

    public IObservable<List<ShopAddressDto>?> QueryAddressListObservable()
    {
        return this.TaskToObservable(c => _shopApi.QueryAddressListAsync(c));
    }

    public IObservable<ShopAddressDetailDto?> QueryAddressDetailObservable(long id)
    {
        return this.TaskToObservable(c => _shopApi.QueryDetailAddressByIdAsync(id, c));
    }

    public IObservable<object?> CreateAddressObservable(CreateAddressParam param)
    {
        return this.TaskToObservable(c => _shopApi.CreateAddressAsync(param, c));
    }

    public IObservable<object?> UpdateAddressObservable(UpdateAddressParam param)
    {
        return this.TaskToObservable(c => _shopApi.UpdateAddressAsync(param, c));
    }

    /// <summary>
    /// Despite the Async suffix this returns a cold observable; the lambda only awaits the API
    /// response and returns it unchanged.
    /// </summary>
    public IObservable<ShopDto> GetShopAsync()
    {
        return this.TaskToObservable(async c =>
        {
            var r = await _shopApi.GetShopAsync(c);
            return r;
        });
    }

    /// <summary>
    /// Also returns an observable rather than a task.
    /// </summary>
    public IObservable<bool> UpdateShopAsync(UpdateShopDto updateShopDto)
    {
        return this.TaskToObservable(c => _shopApi.UpdateShopAsync(updateShopDto, c));
    }
}
