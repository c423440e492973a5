using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using Acr.UserDialogs;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Models.Shop.Info;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Common;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Interfaces;
using Mopups.Services;
using Permissions = Microsoft.Maui.ApplicationModel.Permissions;

namespace LanvoBex.ShopApp.ViewModels.Shop.DeliveryAddress;

public partial class AddDeliveryAddressViewModel : RouterViewModel, IQueryAttributable
{
    /// <summary>
    /// Query key under which the saved Model is handed back to the previous page after a successful
    /// save; DeliveryManageViewModel refreshes its list when it sees this key.
    /// </summary>
    public const string ResultDelivery = "Result_Delivery";
    public const string ParamUpdateDeliveryId = "ParamUpdateDeliveryId"; // 传递的参数，地址Id，类型：long
    private IShopService _shopService;
    private IBaseDataService _baseDataService;
    private IMapper _mapper;
    
    public ShopDeliveryModel Model { get; } = new();

    /// <summary>
    /// One-shot location request that also asks for the address; it is disposed and set to null in
    /// Dispose.
    /// </summary>
    private LocationClient _locationClient = new()
    {
        Option = new LocationOption { IsLocationOnce = true, IsNeedAddress = true }
    };
    
    public AddDeliveryAddressViewModel()
    {
        _shopService = ServiceLocator.GetService<IShopService>()!;
        _baseDataService = ServiceLocator.GetService<IBaseDataService>()!; 
        _mapper = ServiceLocator.GetService<IMapper>()!;
    }
    
    #region Command
    
    /// <summary>
    /// Built fresh on every read from the current Model; a missing region id becomes 0 here.
    /// </summary>
    private CreateAddressParam CreateParam => new()
    {
        CustId = PreferenceService.CustomerId,
        Contactor = Model.Linkman,
        TelePhone = Model.Phone,
        IsDefault = Model.IsDefault,
        Address = Model.Address!,
        RegionId = Model.CurrentRegionId.GetValueOrDefault()
    };
    
    private UpdateAddressParam UpdateParam => new()
    {
        CustId = PreferenceService.CustomerId,
        Id = Model.Id,
        Contactor = Model.Linkman,
        TelePhone = Model.Phone,
        IsDefault = Model.IsDefault,
        Address = Model.Address!,
        RegionId = Model.CurrentRegionId.GetValueOrDefault()
    };
    
    /// <summary>
    /// 保存地址
    /// </summary>
    [RelayCommand]
    private void SaveAddress()
    {
        // Validation runs before the loading dialog is shown, so a failed check never leaves a
        // spinner open.
        if (!CheckEmpty(out string? errorMessage))
        {
            ToastUtil.Toast(errorMessage, cancellationToken: CancellationToken.None);
            return;
        }
        UserDialogs.Instance.ShowLoading("正在保存...");
        // An Id above zero means the page was opened to edit an existing address, so it updates
        // instead of creating.
        if (Model.Id > 0)
        {
            _shopService.UpdateAddressObservable(UpdateParam)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .UntilToDispose(this)
                .Subscribe(OnSaveSucceed, OnSaveError);
        }
        else
        {
            _shopService.CreateAddressObservable(CreateParam)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .UntilToDispose(this)
                .Subscribe(OnSaveSucceed, OnSaveError);
        }
    }
    
    /// <summary>
    /// 选择地区
    /// </summary>
    [RelayCommand]
    private Task PickRegion()
    {
        IPopupNavigation nav = MopupService.Instance;
        RegionPickPage page = new RegionPickPage()
        {
            AccentColor = Color.FromArgb("#ff5d01"),
            SelectedId = Model.CurrentRegionId.GetValueOrDefault(),
            SelectCallback = async result =>
            {
                Model.RegionFullName = result.Get<string>("FullName");
                Model.RegionFullPath = result.Get<string>("FullPath");
                Model.CurrentRegionId = result.Id;
                
                // The region fields are written before the popup closes, so the page shows the new
                // region once it is visible again.
                await MopupService.Instance.PopAsync();
            },
            ClearCallback = () =>
            {
                MopupService.Instance.PopAsync();
                Model.ClearRegionInfos();
            }
        };
        return nav.PushAsync(page);
    }
    
    /// <summary>
    /// 获取定位
    /// </summary>
    [RelayCommand]
    private async Task PickLocation()
    {
        // Permission is asked for only when it is not already granted; the picker page opens only
        // after it is granted.
#if ANDROID || IOS
        if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
        {
            if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
            {
                await UserDialogs.Instance.AlertAsync("需要获取您的定位权限");
            }
            if (await Permissions.RequestAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
            {
                ToastUtil.Toast("无法获取定位权限");
                return;
            }
        }
#endif
        await GotoAsync<CustomerAddressPickPage>();
    }
    #endregion
    
    /// <summary>
    /// The loading dialog opened in SaveAddress must be hidden on both the success and the error
    /// path.
    /// </summary>
    private void OnSaveError(Exception e)
    {
        ToastUtil.Toast(e.ConvertToMessage(), cancellationToken: CancellationToken.None);
        UserDialogs.Instance.HideLoading();
    }
    
    private void OnSaveSucceed(object result)
    {
        UserDialogs.Instance.HideLoading();
        ToastUtil.Toast("保存成功！", cancellationToken: CancellationToken.None);
        // ".." returns to the previous page and carries the saved Model under ResultDelivery.
        GotoAsync("..", true, new Dictionary<string, object>
        {
            [ResultDelivery] = Model
        });
    }
    
    /// <summary>
    /// Returns false with the first missing field's message, checked in the order contact, phone,
    /// region, address; on true the message is null.
    /// </summary>
    private bool CheckEmpty(out string? message)
    {
        if (string.IsNullOrEmpty(Model.Linkman))
        {
            message = "请输入联系人";
            return false;
        }

        if (string.IsNullOrEmpty(Model.Phone))
        {
            message = "请输入联系电话";
            return false;
        }

        if (string.IsNullOrEmpty(Model.RegionFullName))
        {
            message = "请选择地区";
            return false;
        }
        
        if (string.IsNullOrEmpty(Model.Address))
        {
            message = "请完善详细地址";
            return false;
        }
        message = null;
        return true;
    }
    
    protected override void Dispose(bool disposing)
    {
        _locationClient?.Dispose();
        _locationClient = null;
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Handles two kinds of entry: a location result coming back from the picker page, or an
    /// address id passed in for editing.
    /// </summary>
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("result", out var value))
        {
            // 地址回调
            if (value is not PoiResultItem poiResult)
                return;
            
            // Old region data is cleared first so an earlier region id cannot stay attached to the
            // new location.
            Model.ClearRegionInfos();
            Model.Latitude = poiResult.Latitude;
            Model.Longitude = poiResult.Longitude;
            Model.Address = poiResult.Address;
            Model.Province = poiResult.Province;
            Model.City = poiResult.City;
            Model.County = poiResult.District;
            // Builds the lookup key as province/city/district, for example "A/B/C".
            Model.RegionFullName = $"{Model.Province}/{Model.City}/{Model.County}";
            
            // Looks up the region id by full name; no match gives 0, and exceptions from the
            // lookup are ignored.
            Model.CurrentRegionId = await _baseDataService.QueryRegionByFullNameAsync(Model.RegionFullName, this.ToDisposeToken())
                .ContinueWith(task => task.Result?.Id ?? 0)
                .IgnoreExceptionAsync();
            return;
        }
        
        // Only a long above zero is treated as an edit; any other value opens a blank form for a
        // new address.
        if (query.TryGetValue(ParamUpdateDeliveryId, out var valueId) 
            && valueId is long id && id > 0)
        {
            Model.Id = id;
            FetchAddressDetail(id);
        }
    }
    
    private void FetchAddressDetail(long id)
    {
        _shopService.QueryAddressDetailObservable(Model.Id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(dto =>
            {
                // Maps onto the existing Model instance so bindings to Model stay attached.
                _mapper.Map(dto, Model);
            }, exception =>
            {
                ToastUtil.Toast(exception.ConvertToMessage(), cancellationToken: CancellationToken.None);
            });
    }
}
