/*
 * Declares receiving-address and shop operations, all returning observables instead of tasks,
 * including GetShopAsync and UpdateShopAsync despite their names; address lists and details may be
 * null.
 */
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 门店与收货地址
/// </summary>
public interface IShopService : IBaseService
{
    IObservable<List<ShopAddressDto>?> QueryAddressListObservable();

    IObservable<ShopAddressDetailDto?> QueryAddressDetailObservable(long id);

    IObservable<object?> CreateAddressObservable(CreateAddressParam param);

    IObservable<object?> UpdateAddressObservable(UpdateAddressParam param);

    IObservable<ShopDto> GetShopAsync();

    IObservable<bool> UpdateShopAsync(UpdateShopDto updateShopDto);
}
