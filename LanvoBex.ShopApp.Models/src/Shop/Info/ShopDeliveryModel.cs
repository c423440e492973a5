/*
 * Holds one delivery address whose region is set as a whole through two slash-separated strings: a
 * full name and a full path of ids. Setting RegionFullName fills Province through Village by
 * position and keeps a copy with the slashes removed; setting RegionFullPath fills the matching id
 * properties the same way. The two setter lists built in the constructor give both change handlers
 * one shared level order.
 */
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Shop;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Linq;
using System;

namespace LanvoBex.ShopApp.Models.Shop.Info
{
    [INotifyPropertyChanged]
    public partial class ShopDeliveryModel : IModel
    {
        /// <summary>
        /// Setters in level order province, city, county, town, village; segment i of a split path
        /// goes to setter i.
        /// </summary>
        private readonly List<Action<long?>> _setIds;
        private readonly List<Action<string?>> _setNames;
        [ObservableProperty]
        private string? phone;
        [ObservableProperty]
        private string? linkman;
        [ObservableProperty]
        private string? province;
        [ObservableProperty]
        private string? city;
        [ObservableProperty]
        private string? county;
        [ObservableProperty]
        private string? town;
        [ObservableProperty]
        private string? village;
        [ObservableProperty]
        private string? address;
        [ObservableProperty]
        private string? regionFullName;
        [ObservableProperty]
        private string? regionFullPath;
        [ObservableProperty]
        private bool isDefault;
        [ObservableProperty]
        private string? _remark;
        [ObservableProperty]
        private bool _selected;
        [ObservableProperty]
        private string? _regionNoSeparator;

        public ShopDeliveryModel()
        {
            _setIds = new List<Action<long?>>
            {
                id => ProvinceId = id,
                id => CityId = id,
                id => CountyId = id,
                id => TownId = id,
                id => VillageId = id
            };
            _setNames = new List<Action<string?>>
            {
                name => Province = name,
                name => City = name,
                name => County = name,
                name => Town = name,
                name => Village = name
            };
        }
        public long Id { get; set; }
        public long? ProvinceId { get; set; }
        public long? CityId { get; set; }
        public long? CountyId { get; set; }
        public long? TownId { get; set; }
        public long? VillageId { get; set; }
        public long? CurrentRegionId { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

        /// <summary>
        /// Going through the generated setters runs both change handlers when the values change,
        /// which resets the five names to empty strings and the five ids to null.
        /// </summary>
        public void ClearRegionInfos()
        {
            RegionFullName = "";
            RegionFullPath = "";
            CurrentRegionId = null;
        }

        partial void OnRegionFullNameChanged(string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Example: "A/B/C" sets Province A, City B and County C, while Town and Village
                // keep their earlier values; segments past the fifth are dropped.
                var result = value.Split('/').ToList();
                for(var i = 0; i < result.Count; i++)
                {
                    if (i >= _setNames.Count) break;
                    _setNames[i]!(result[i]);
                }
            }
            else
            {
                _setNames.ForEach(a => a(""));
            }
            // "A/B/C" becomes "ABC"; a null name gives an empty string.
            RegionNoSeparator = value?.Replace("/", "") ?? string.Empty;
        }

        partial void OnRegionFullPathChanged(string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Segments that fail to parse become 0 rather than null, so "11/x" gives
                // ProvinceId 11 and CityId 0.
                var result = value.Split('/').Select(path => long.TryParse(path, out var id) ? id : 0).ToList();
                for (var i = 0; i < result.Count; i++)
                {
                    if (i >= _setIds.Count) break;
                    _setIds[i]!(result[i]);
                }
            }
            else
            {
                _setIds.ForEach(a => a(null));
            }
        }
    }
}
