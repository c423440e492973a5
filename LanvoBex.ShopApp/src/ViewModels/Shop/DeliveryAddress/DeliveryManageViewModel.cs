/*
 * Loads the delivery address list in one request and can also act as an address picker. Each DTO
 * is mapped, and it is marked Selected when its id equals PickedId. Tapping an item opens the edit
 * page. Pick selects one item and goes back, and Goback returns the selected model under
 * ResultAddr only in pick mode. Incoming query values can turn pick mode on, or reload the list
 * after the edit page saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Shop.Info;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.ViewModels.Shop.DeliveryAddress;

[QueryProperty(nameof(PickedId), nameof(PickedId))]
public partial class DeliveryManageViewModel : BaseListObservablePagingViewModel<ShopAddressDto, ShopDeliveryModel>, IQueryAttributable
{
    public const string ResultAddr = "ResultAddr";
    public const string ParamIsPickAddress = "ParamIsPickAddress";
    
    private IShopService _shopService;
    private IMapper _mapper;
    
    [ObservableProperty]
    private bool _isPickAddress;
    
    public DeliveryManageViewModel()
    {
        _shopService = ServiceLocator.GetService<IShopService>()!;
        _mapper = ServiceLocator.GetService<IMapper>()!;
        // Load-more is disabled because LoadObservable ignores the page arguments.
        ForbiddenLoadMore = true;
        // Starts the first load as soon as the view model is created, without waiting for
        // navigation query values.
        Refresh();
    }
    
    protected override Func<ShopAddressDto, ShopDeliveryModel> Convertor => dto =>
    {
        var model = _mapper.Map<ShopDeliveryModel>(dto);
        // Selected is computed only when a DTO is converted, so changing PickedId later does not
        // update items that are already loaded.
        model.Selected = dto.Id == PickedId;
        return model;
    };
    
    public long PickedId { get; set; }
    
    #region Command
    
    [RelayCommand]
    private Task AddDeliveryAddress()
    {
        return GotoAsync<AddDeliveryAddressPage>();
    }

    [RelayCommand]
    private Task ItemClick(ShopDeliveryModel model)
    {
        // Passes the address id so that AddDeliveryAddressViewModel loads that address for editing
        // instead of showing a blank form.
        return GotoAsync<AddDeliveryAddressPage>(args: new()
        {
            [AddDeliveryAddressViewModel.ParamUpdateDeliveryId] = model.Id
        });
    }
    
    [RelayCommand]
    private void Pick(ShopDeliveryModel model)
    {
        // Clearing every item first keeps at most one item selected.
        foreach (var item in ItemsSource)
        {
            item.Selected = false;
        }
        model.Selected = true;
        PickedId = model.Id;

        Goback();
    }
    
    public Task Goback()
    {
        // Outside pick mode, or when no item is selected, it goes back without a result.
        if (IsPickAddress)
        {
            var select = ItemsSource.FirstOrDefault(item => item.Selected);
            if (select is not null)
            {
                var param = new Dictionary<string, object>
                {
                    [ResultAddr] = select
                };
                return UpperAsync(param, true);
            }
        }
        return UpperAsync();
    }
    
    #endregion
    
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(AddDeliveryAddressViewModel.ResultDelivery, out object? value))
        {
            // A ShopDeliveryModel under ResultDelivery means the edit page saved, so the list
            // reloads to show the change.
            if (value is ShopDeliveryModel)
            {
                Refresh();
            }
        }
        if (query.TryGetValue(ParamIsPickAddress, out object? value2) && value2 is bool isPick)
        {
            // Only true turns pick mode on; false or a missing key leaves the current mode
            // unchanged.
            if (isPick == true)
            {
                IsPickAddress = true;
            }
        }
    }
    
    public override System.IObservable<List<ShopAddressDto>> LoadObservable(int pageNumber, int pageSize)
    {
        // The page arguments are ignored, so every call makes the same request.
        return _shopService.QueryAddressListObservable();
    }
}
