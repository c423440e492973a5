using System.Collections.Specialized;
using System.Windows.Input;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Services;

namespace LanvoBex.Mobile.Shared.Components;

public class RegionPickViewModel : DataPickViewModel<long, RegionPickItemModel>
{
    private readonly IRegionPickService _service = ServiceLocator.GetService<IRegionPickService>(false)!;

    private readonly SemaphoreSlim
        _semaphoreSlim = new SemaphoreSlim(1); // 用于控制加载的并发某些情况下，用户会切换的太快，造成加载顺序错乱

    private readonly LocationClient _locationClient = new LocationClient
        { Option = new LocationOption { IsNeedAddress = true, IsLocationOnce = true, Mode = LocationMode.HighAccuracy } };

    /// <summary>
    ///     已选中的元素列表
    /// </summary>
    public ObservableRangeCollection<RegionPickItemModel> SelectedItems { get; } = new();

    private bool _showSubmitButton;

    public bool ShowSubmitButton
    {
        get => _showSubmitButton;
        set => SetProperty(ref _showSubmitButton, value);
    }

    private bool _showCloseButton = true;

    public bool ShowCloseButton
    {
        get => _showCloseButton;
        set => SetProperty(ref _showCloseButton, value);
    }

    public int MaxSelectLevel => 5;

    private RegionLevelType _currentLevel;

    public RegionLevelType CurrentLevel
    {
        get => _currentLevel;
        set => SetProperty(ref _currentLevel, value);
    }

    public ICommand DoneCommand => new Command(() =>
    {
        if (SelectedItems.Count == 0)
        {
            return;
        }

        // The deepest entry on the path is the result, and it is reported even if the user stops
        // above level 5. With nothing chosen, nothing is reported.
        SelectCallback?.Invoke(SelectedItems[^1]);
    });

    public override async Task InitializeAsync()
    {
        // The page content is rebuilt on each visit, so the first level is loaded only when the
        // list is still empty.
        if (Items.Count == 0) // ShellContent每次会重新加载，我们仅执行一次加载
        {
            // 加载第一级
            await GetItemsAsync(RegionLevelType.Province, 0);
        }
    }

    public override ICommand SelectCommand => new AsyncRelayCommand<RegionPickItemModel>(async model =>
    {
        // 1. 更改当前列表选中状态
        foreach (var item in Items)
        {
            item.Selected = item.Id == model.Id;
        }

        // 2. 更新已选中状态列表
        UpdateSelectedItems(model);

        // 3. 更改当前选中层级
        CurrentLevel = (RegionLevelType)model.Level;

        // 4. 加载其下级
        if (model.Level < MaxSelectLevel)
        {
            // Below the maximum level the children are loaded. At level 5 there is nothing below,
            // so the selection is final and is reported at once.
            await GetItemsAsync(CurrentLevel.GetJuniorLevel(), model.Id);
        }
        else
        {
            // 5. 完成选择
            SelectCallback?.Invoke(SelectedItems[^1]);
        }
    });

    /// <summary>
    ///     已选中区域某项状态被更改
    /// </summary>
    /// <param name="item"></param>
    private async void HandleSelectedItemChanged(RegionPickItemModel item)
    {
        // Tapping the entry for the level already shown does nothing, which avoids reloading the
        // same list.
        if (CurrentLevel == (RegionLevelType)item.Level && Items.FirstOrDefault()?.Level == item.Level)
        {
            return;
        }

        // 1. 取消其他元素的选中状态
        CurrentLevel = (RegionLevelType)item.Level;
        foreach (var i in SelectedItems)
        {
            i.Selected = false;
        }

        // 2. 选中当前项
        item.Selected = true;
        // 3. 加载该项下级
        await GetItemsAsync(CurrentLevel, item.ParentId, item.Id);
    }

    /// <summary>
    ///     更新已选中元素状态
    /// </summary>
    /// <param name="item"></param>
    private void UpdateSelectedItems(RegionPickItemModel item)
    {
        // 当前级别在已选列表中是否已存在
        Proxy.Guard(() =>
        {
            // Choosing an item that is already on the path only moves the highlight. The path is
            // left untouched, so the deeper levels stay.
            var current = SelectedItems.FirstOrDefault(t => t.Id == item.Id);
            if (current != null)
            {
                foreach (var i in SelectedItems)
                {
                    i.Selected = i.Id == current.Id;
                }

                return;
            }

            var index = 0;
            // This walks the chosen path and drops every entry at the new item's level or deeper.
            // For example, with levels 1, 2 and 3 chosen and a new level-2 pick, entries 2 and 3
            // are removed, entry 1 is kept and deselected, and the new entry is appended.
            while (index < SelectedItems.Count)
            {
                var temp = SelectedItems[index];
                if (temp.Level < item.Level)
                {
                    temp.Selected = false;
                    index++;
                }
                else
                {
                    SelectedItems.RemoveAt(index);
                }
            }

            // The selected path gets its own copy of the item, because Items is cleared on every
            // load. The copy carries HandleSelectedItemChanged so that tapping it later jumps back
            // to that level.
            SelectedItems.Add(new RegionPickItemModel
            {
                Id = item.Id,
                Level = item.Level,
                Name = item.Name,
                Code = item.Code,
                FullName = item.FullName,
                FullPath = item.FullPath,
                ParentId = item.ParentId,
                SelectedCallback = HandleSelectedItemChanged,
                Selected = true
            });
        });
    }

    private async Task GetItemsAsync(RegionLevelType level, long parentId, long? selectedId = null)
    {
        try
        {
            // Loads are serialized so that a fast run of taps cannot let an earlier, slower search
            // fill the list after a later one. Release happens in finally, so an early return on
            // an empty result does not leave the semaphore held.
            await _semaphoreSlim.WaitAsync();

            IsBusy = true;

            // The list is cleared before the search. An empty result therefore leaves it empty
            // rather than showing the previous level, and a failed search does the same, because
            // the exception is only tracked.
            Items.Clear();

            var regions = await _service.SearchAsync(level, parentId);
            if (regions.Count == 0)
            {
                return;
            }

            // Without an explicit id, the item matching SelectedId is highlighted, so a value
            // chosen earlier shows as selected when its level loads.
            selectedId ??= SelectedId;

            var temps = new List<RegionPickItemModel>();
            foreach (var region in regions)
            {
                var temp = new RegionPickItemModel
                {
                    Id = region.Id,
                    Name = region.Name,
                    Code = region.Code,
                    FullName = region.FullName,
                    FullPath = region.FullPath,
                    Selected = selectedId == region.Id,
                    Level = region.Level,
                    ParentId = region.ParentId
                };

                temps.Add(temp);
            }

            Items.AddRange(temps, NotifyCollectionChangedAction.Add);
        }
        catch (Exception e)
        {
            e.Track();
        }
        finally
        {
            IsBusy = false;
            _semaphoreSlim.Release();
        }
    }

    #region 当前定位

    private string? _currentLocationName;

    public string? CurrentLocationName
    {
        get => _currentLocationName;
        set => SetProperty(ref _currentLocationName, value);
    }

    private bool _useCurrentLocationEnabled;

    public bool UseCurrentLocationEnabled
    {
        get => _useCurrentLocationEnabled;
        set => SetProperty(ref _useCurrentLocationEnabled, value);
    }

    private bool _showCurrentLocation = true;

    public bool ShowCurrentLocation
    {
        get => _showCurrentLocation;
        set => SetProperty(ref _showCurrentLocation, value);
    }

    private GeoLocation? CurrentLocation { get; set; }

    public ICommand UseCurrentLocationCommand => new AsyncRelayCommand(async () =>
    {
        if (!UseCurrentLocationEnabled)
        {
            return;
        }

        if (CurrentLocation == null)
        {
            return;
        }

        var matchItems = await MatchRegionsAsync();
        if (matchItems.Count == 0)
        {
            await Toast.Make("没有查找到匹配的行政区域").Show();
            return;
        }

        foreach (var item in matchItems)
        {
            item.SelectedCallback = HandleSelectedItemChanged;
        }

        // The matched path replaces the current one. All but the last entry are added directly,
        // and the last goes through SelectCommand so that its children load and the path is
        // trimmed consistently. Case 0 cannot occur here, because of the check above.
        SelectedItems.Clear();
        switch (matchItems.Count)
        {
            case 0:
                return;
            case 1:
                SelectCommand.Execute(matchItems[0]);
                return;
            default:
                SelectedItems.AddRange(matchItems.Take(matchItems.Count - 1), NotifyCollectionChangedAction.Add);
                SelectCommand.Execute(matchItems[^1]);
                break;
        }
    });

    #region 获取行政区域

    internal async Task GetCurrentLocationAsync()
    {
        // This short delay lets the page appear before the permission prompt and the location
        // request start.
        await Task.Delay(250);

        var permissionStatus = await CheckAndRequestLocationPermission();
        if (permissionStatus != PermissionStatus.Granted)
        {
            CurrentLocationName = "定位权限/功能未开启";
            return;
        }

        var cancellationTokenSource = new CancellationTokenSource();
        // The location request is abandoned after 30 seconds. A timeout or any other failure
        // leaves locationInfo null, and it then counts as unavailable.
        cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(30));

        AMapLocationInfo? locationInfo = null;
        try
        {
            locationInfo = await _locationClient.StartLocationAsync(cancellationTokenSource.Token);
        }
        catch (Exception e)
        {
            e.Track();
        }

        EventTrack
            .New("GetCurrentLocation")
            .WithNetworkAccess()
            .WithDeviceInfo()
            .Property("ErrorCode", locationInfo?.ErrorCode)
            .Property("ErrorMessage", locationInfo?.Error)
            .Property("Provice", locationInfo?.Province)
            .Property("City", locationInfo?.City)
            .Property("District", locationInfo?.District)
            .Property("Geo", $"{locationInfo?.Latitude},{locationInfo?.Longitude}")
            .Track();

        if (IsAvailable(locationInfo))
        {
            CurrentLocation = new GeoLocation
            {
                Longitude = locationInfo!.Longitude,
                Latitude = locationInfo.Latitude,
                Province = locationInfo.Province,
                City = locationInfo.City,
                District = locationInfo.District,
                Address = locationInfo.Address
            };

            // The name shown to the user is built from the fix, not from the matched region, so
            // the two can differ.
            CurrentLocationName = $"{CurrentLocation?.Province} {CurrentLocation?.City} {CurrentLocation?.District}";

            UseCurrentLocationEnabled = true;
        }
        else
        {
            CurrentLocationName = "暂无法获取定位";
            UseCurrentLocationEnabled = false;
        }

        OnPropertyChanged(nameof(CurrentLocationName));
    }

    /// <summary>
    /// A fix counts as usable only when it succeeded and has both a province and a city. The
    /// district may be empty, and it is then passed on blank to the name match.
    /// </summary>
    internal static bool IsAvailable(AMapLocationInfo? locationInfo)
    {
        if (locationInfo == null)
        {
            return false;
        }

        if (locationInfo.ErrorCode != LocationErrorCode.Success)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(locationInfo.Province))
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(locationInfo.City))
        {
            return false;
        }

        return true;
    }

    private static async Task<PermissionStatus> CheckAndRequestLocationPermission()
    {
#if !(ANDROID || IOS)
        // Plain net10.0 has no permission system and no location service: location is off.
        return PermissionStatus.Disabled;
#else
        var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
        if (status == PermissionStatus.Granted)
        {
            return status;
        }

        // On iOS, once access has been denied the system will not show the prompt again, so the
        // denial is returned without asking.
        if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
        {
            return status;
        }

        Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>();
        status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

        return status;
#endif
    }

    #endregion

    #region 匹配下拉列表

    private async Task<List<RegionPickItemModel>> MatchRegionsAsync()
    {
        // The match query is the names joined with "/", province/city/district. FullName and
        // FullPath are expected back in the same slash-separated form.
        var name = $"{CurrentLocation!.Province}/{CurrentLocation.City}/{CurrentLocation.District}";
        var result = new List<RegionPickItemModel>();
        var dataModel = await _service.MatchAsync(name);
        if (dataModel != null)
        {
            var names = dataModel.FullName.Split("/");
            var codes = dataModel.FullPath.Split("/");
            // Only the first three segments are used, so at most province, city and district get
            // preselected; a match path with fewer segments preselects only those it has. Each
            // level's Id is parsed from its path code, so a non-numeric code
            // throws.
            for (var i = 0; i < Math.Min(3, Math.Min(codes.Length, names.Length)); i++)
            {
                var code = codes[i];
                var model = new RegionPickItemModel { Id = long.Parse(code), Code = code, Name = names[i], Level = i + 1 };
                if (i > 0)
                {
                    model.ParentId = result[i - 1].Id;
                    model.FullName = result[i - 1].FullName + "/" + model.Name;
                    model.FullPath = result[i - 1].FullPath + "/" + model.Id;
                }
                else
                {
                    model.FullName = names[i];
                    model.FullPath = code;
                }

                result.Add(model);
            }
        }

        return result;
    }

    #endregion

    #endregion
}

public class RegionPickItemModel : DataPickItemModel<long, RegionPickItemModel>
{
    /// <summary>
    ///     该区域路径
    /// </summary>
    public string FullPath { get; set; } = null!;

    /// <summary>
    ///     该区域名称完整路径
    /// </summary>
    public string FullName { get; set; } = null!;

    /// <summary>
    ///     等级
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    ///     父级Id
    /// </summary>
    public long ParentId { get; set; }
}

public class RegionPickDataModel
{
    public long Id { get; set; }

    public string Name { get; set; } = null!;

    public string Code { get; set; } = null!;

    /// <summary>
    ///     该区域路径
    /// </summary>
    public string FullPath { get; set; } = null!;

    /// <summary>
    ///     该区域名称完整路径
    /// </summary>
    public string FullName { get; set; } = null!;

    /// <summary>
    ///     等级
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    ///     父级Id
    /// </summary>
    public long ParentId { get; set; }
}

public static class RegionLevelTypeExtensions
{
    public static RegionLevelType GetSuperiorLevel(this RegionLevelType level)
    {
        if (level == RegionLevelType.Country)
        {
            // Country is the top level. Stepping above it throws instead of producing a value
            // outside the enum.
            throw new Exception("国家没有上级行政区域");
        }

        return (RegionLevelType)((int)level - 1);
    }

    public static RegionLevelType GetJuniorLevel(this RegionLevelType level)
    {
        if(level == RegionLevelType.Village)
        {
            // Village is the bottom level. Stepping below it throws, and SelectCommand avoids this
            // by stopping at MaxSelectLevel.
            throw new Exception("村、社区没有下级行政区域");
        }
        return (RegionLevelType)((int)level + 1);
    }
}
