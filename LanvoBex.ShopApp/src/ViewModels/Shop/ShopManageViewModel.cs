using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Acr.UserDialogs;
using AutoMapper;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Helpers;
using LanvoBex.Mobile.Shared;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models.Photo;
using LanvoBex.ShopApp.Models.Shop;
using LanvoBex.ShopApp.Models.Shop.Info;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Common;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Services;
using NLog;

namespace LanvoBex.ShopApp.ViewModels.Shop;

public partial class ShopManageViewModel : RouterViewModel, IQueryAttributable
{
	[ObservableProperty]
	private bool _inited;

	private IShopService _shopService;
    private IBaseDataService _baseDataService;
    private IMapper _mapper;
    private LocationClient? _locationClient;

    public Action? InitCompleted { get; set; }

    [ObservableProperty]
    [NotNull]
    private BaseShopManageModel? _model;

    public ObservableRangeCollection<PhotoModel> Photos { get; } = new();

    public ShopManageViewModel()
    {
        _shopService = ServiceLocator.GetService<IShopService>();
        _baseDataService = ServiceLocator.GetService<IBaseDataService>();
        _mapper = ServiceLocator.GetService<IMapper>();
        _locationClient = new LocationClient()
        {
            Option = new LocationOption()
            {
                IsNeedAddress = true,
                IsLocationOnce = true
            }
        };
    }

    private long? CustomerId { get; set; }

    [RelayCommand]
    private Task PickRegion()
    {
        return MopupService.Instance.PushAsync(new RegionPickPage
        {
            AccentColor = Color.FromArgb("#ff5d01"),
            SelectedId = Model.CurrentRegionId,
            SelectCallback = OnRegionPicked,
            ClearCallback = OnRegionCleared
        });
    }

    [RelayCommand]
    private async Task PickAddress()
    {
#if ANDROID || IOS
        PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
        if (status != PermissionStatus.Granted)
        {
            // The rationale alert is shown before the second request. If permission is still
            // refused, the picker page is not opened.
            if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
            {
                await UserDialogs.Instance.AlertAsync("需要获取您的定位权限");
            }

            status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            if (status != PermissionStatus.Granted)
            {
                ToastUtil.Toast("无法获取定位权限");
                return;
            }
        }
#endif

        await GotoAsync<CustomerAddressPickPage>();
    }

    [RelayCommand]
    private void Save()
    {
        // The checks run in this order, and only the first one that fails is shown.
        if (!Model.IsReviewed)
        {
            ToastUtil.Toast("该门店未审核，无法编辑提交");
            return;
        }

        if (Photos.Count <= 0)
        {
            ToastUtil.Toast("请至少上传一张门店照片");
            return;
        }

        if (!Model.CheckEmpty(out var text))
        {
            ToastUtil.Toast(text);
            return;
        }

        UserDialogs.Instance.ShowLoading("正在保存....");

        // Only photos not yet on the server are uploaded. Zip waits until every upload has
        // finished, and then the whole Photos list is passed on, both remote and newly uploaded.
        // With no local photos, Observable.Start still emits Photos once so the update runs.
        List<PhotoModel> list = Photos.Where((PhotoModel p) => !p.IsRemote).ToList();
        (list.Count > 0
            ? list.Select((PhotoModel photo) => photo.Upload()).Zip().Select(r => Photos)
            : Observable.Start(() => Photos))
            .SelectMany(result =>
            {
	            List<ShopPhotoDto> ts = result.Select(r => r.ProjectedAs<ShopPhotoDto>()).ToList();
	            var updateShopDto = Model.ProjectedAs<UpdateShopDto>();
	            updateShopDto.CustomerPhotos = ts;
	            return _shopService.UpdateShopAsync(updateShopDto);
            })
                .SubscribeOn(Scheduler.Default).ObserveOn(MainScheduler.Instance)
                .Subscribe(OnSaveSucceed, OnSaveError);
    }

    private void OnSaveSucceed(bool ok)
    {
	    UserDialogs.Instance.HideLoading();
	    if (!ok)
	    {
		    ToastUtil.Toast("保存失败！");
		    return;
	    }
	    ToastUtil.Toast("保存成功！");
	    StrongReferenceMessenger.Default.Send(new ShopUpdateMessage());
	    UpperAsync();
    }

    private void OnSaveError(Exception e)
    {
	    UserDialogs.Instance.HideLoading();
	    ToastUtil.Toast(e.ConvertToMessage());
    }

    [RelayCommand]
    private Task AddAddress()
    {
        return GotoAsync<DeliveryManagePage>();
    }

    [RelayCommand]
    private Task AddDeliveryAddress()
    {
        return GotoAsync<DeliveryManagePage>();
    }

    public async void AddPhoto(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        // Model.Name is used in the watermark, so this needs the shop detail to be loaded.
        var bytes = await ImageHelper.AddWatermarkAsync(path, new string[]
        {
	        "编辑门店",
	        this.Model.Name
        });

        // The file is overwritten in place, so FullPath and the upload both point at the
        // watermarked image.
        await File.WriteAllBytesAsync(path, bytes);

        var photo = new PhotoModel
        {
	        FullPath = path
        };

        // The upload starts at once. Its failures are only logged, and the photo is listed either
        // way.
        photo.Upload().Subscribe((model) => { }, (exception) => {
	        ServiceLocator.GetService<ILogger>().Info(exception);
        });
        Photos.Add(photo);
    }

    public async Task DeletePhoto(PhotoModel photoModel)
    {
        if (photoModel == null)
        {
            return;
        }

        this.Photos.Remove(photoModel);
    }

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A picked location only updates the current Model. Any other return to this page reloads
        // the shop detail.
        if (query.TryGetValue("result", out object? value))
        {
            if (value is PoiResultItem poiResultItem)
            {
                // Old region data is cleared first so an earlier region id or path is not left
                // paired with the new coordinates.
                Model.ClearRegionInfos();
                Model.Latitude = poiResultItem.Latitude;
                Model.Longitude = poiResultItem.Longitude;
                Model.Address = poiResultItem.Address;
                Model.Province = poiResultItem.Province;
                Model.City = poiResultItem.City;
                Model.County = poiResultItem.District;
                // Built from the picked parts, for example "P/C/D". The lookup below matches on
                // exactly this string.
                Model.RegionFullName = $"{Model.Province}/{Model.City}/{Model.County}";

                // Model is captured before the await because OnDetail can replace Model while the
                // region lookup is running. The id is written to the instance the picked location
                // was applied to.
                var model = Model;
                // A lookup that returns no region gives a region id of 0.
                var id = await _baseDataService
	                .QueryRegionByFullNameAsync(Model.RegionFullName, this.ToDisposeToken())
	                .ContinueWith(task => task.Result?.Id ?? 0L)
	                .IgnoreExceptionAsync();
                model.CurrentRegionId = id;
            }
        }
        else
        {
            if (query.TryGetValue("ResultAddr", out object? address))
            {
                if (address is ShopDeliveryModel deliveryModel && Model != null)
                {
                    Model.DeliveryList.Add(deliveryModel);
                    return;
                }
            }

            Init();
        }
    }

    private void Init()
    {
        GetShopDetail();
    }

    private void GetShopDetail()
    {
        _shopService.GetShopAsync()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Subscribe(OnDetail, OnError);
    }

    private void OnDetail(LanvoBex.ShopApp.Data.Shops.ShopDto shopDto)
    {
        if (shopDto == null)
        {
            ToastUtil.Toast("没有数据！");
            return;
        }

        Model = shopDto.ConvertToManageModel();

        Photos.Clear();

        Photos.AddRange(_mapper.Map<List<PhotoModel>>(shopDto.CustomerPhotos), NotifyCollectionChangedAction.Add);

        // This is set only after Model and Photos are filled, so InitCompleted listeners see
        // loaded data.
        Inited = true;
        InitCompleted?.Invoke();
    }

    private void OnError(Exception e)
    {
	    ToastUtil.Toast(e.ConvertToMessage());
    }

    protected override void Dispose(bool disposing)
    {
        _locationClient?.Dispose();
        // Setting the field to null makes a repeated Dispose a no-op for the client.
        _locationClient = null;
        base.Dispose(disposing);
    }

    private void OnRegionPicked(DataPickResult result)
    {
        Model.RegionFullName = result.Get<string>("FullName");
        Model.RegionFullPath = result.Get<string>("FullPath");
        Model.CurrentRegionId = result.Id;
        MopupService.Instance.PopAsync(true);
    }

    private void OnRegionCleared()
    {
        MopupService.Instance.PopAsync(true);
        Model.ClearRegionInfos();
    }
}
