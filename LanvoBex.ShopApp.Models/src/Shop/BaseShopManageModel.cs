/*
 * The abstract form model for one shop, shared by the business lines. Each derived class reports
 * its BusinessLine and may extend CheckEmpty. Text fields raise change notifications through
 * generated properties. The region is held in RegionFullName, RegionFullPath and CurrentRegionId,
 * which ClearRegionInfos resets together. CheckEmpty then refuses a form whose region id is not
 * positive.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Common;
using LanvoBex.ShopApp.Models.Shop.Info;

namespace LanvoBex.ShopApp.Models.Shop
{
    /// <summary>
    /// The shop form shared by the business lines (CpManageModel, FbManageModel): shop data,
    /// region, contact and delivery addresses.
    /// </summary>
    public abstract partial class BaseShopManageModel : ObservableObject, IModel
    {
        /// <summary>
        /// Each derived form fixes the business line it edits.
        /// </summary>
        public abstract BusinessLine BusinessLine { get; }

        /// <summary>
        /// Only a reviewed shop can be edited.
        /// </summary>
        [ObservableProperty]
        private bool _isReviewed;

        public long Id { get; set; }

        [ObservableProperty]
        private string _name;

        [ObservableProperty]
        private string _code;

        [ObservableProperty]
        private string _supplier;

        [ObservableProperty]
        private string _service;

        [ObservableProperty]
        private string _address;

        [ObservableProperty]
        private string _linkman;

        [ObservableProperty]
        private string _phone;

        [ObservableProperty]
        private string _remark;

        [ObservableProperty]
        private string _regionFullName;

        public string RegionFullPath { get; set; }

        public long CurrentRegionId { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string County { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public ObservableRangeCollection<ShopDeliveryModel> DeliveryList { get; } = new();

        /// <summary>
        /// Resets the three region fields together, so a cleared region fails the region check in
        /// CheckEmpty. Province, City, County and the coordinates stay as they were.
        /// </summary>
        public void ClearRegionInfos()
        {
            RegionFullName = "";
            RegionFullPath = "";
            CurrentRegionId = 0;
        }

        /// <summary>
        /// Checks the required shared fields in form order; the first missing one gives the message.
        /// </summary>
        public virtual bool CheckEmpty(out string message)
        {
            // On success the message stays empty rather than null.
            message = string.Empty;
            // IsNullOrWhiteSpace rejects a name of only spaces as well as null or empty, and the
            // same holds for the text checks below.
            if (string.IsNullOrWhiteSpace(Name))
            {
                message = "请填写门店名称";
                return false;
            }
            // Zero, the value ClearRegionInfos sets, counts as no region chosen.
            if (CurrentRegionId <= 0)
            {
                message = "请选择地区";
                return false;
            }
            if (string.IsNullOrWhiteSpace(Address))
            {
                message = "请填写详细地址";
                return false;
            }
            if (string.IsNullOrWhiteSpace(Linkman))
            {
                message = "请填写联系人";
                return false;
            }
            if (string.IsNullOrWhiteSpace(Phone))
            {
                message = "请填写联系电话";
                return false;
            }
            return true;
        }
    }
}
