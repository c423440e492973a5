using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Models.Orders;

namespace LanvoBex.ShopApp.ViewModels.Orders
{
    /// <summary>
    /// Coupon choice at checkout. A coupon that may not be combined with others of its type, or
    /// with copies of itself, takes their place when selected.
    /// </summary>
    public class SelectCouponViewModel : ObservableObject
    {
        /// <summary>
        /// The usable coupons as list groups.
        /// </summary>
        public ObservableCollection<SelectCouponGroup> Coupons { get; } = new();

        /// <summary>
        /// Gets the chosen coupons when the choice is confirmed.
        /// </summary>
        public Action<List<OrderCouponModel>> SelectCallback { get; set; }

        /// <summary>
        /// Fills the list; coupons whose id is in selected start selected.
        /// </summary>
        public void InitFromList(List<OrderCouponModel> coupons, List<long> selected)
        {
            var items = (coupons ?? new List<OrderCouponModel>())
                .Select(c => new SelectCouponItem(c) { IsSelected = selected?.Contains(c.Id) == true })
                .ToList();
            Coupons.Clear();
            Coupons.Add(new SelectCouponGroup("可用优惠券", items));
        }

        private IEnumerable<SelectCouponItem> Items => Coupons.SelectMany(g => g);

        /// <summary>
        /// Toggles a coupon. Selecting one that may not be combined with its type clears the
        /// others of that type, and one of a type that may not be combined clears when another of
        /// its type is selected; likewise for copies of the same coupon.
        /// </summary>
        public ICommand SelectCouponCommand => new RelayCommand<SelectCouponItem>(item =>
        {
            if (item == null)
            {
                return;
            }

            if (item.IsSelected)
            {
                item.IsSelected = false;
                return;
            }

            foreach (var other in Items.Where(t => t != item && t.IsSelected))
            {
                var sameType = other.Model.Type == item.Model.Type;
                var sameCoupon = other.Model.CouponId == item.Model.CouponId;
                if ((sameType && !(item.Model.IsAllowSampleTypeRepeat && other.Model.IsAllowSampleTypeRepeat))
                    || (sameCoupon && !(item.Model.IsAllowSelfRepeat && other.Model.IsAllowSelfRepeat)))
                {
                    other.IsSelected = false;
                }
            }
            item.IsSelected = true;
        });

        /// <summary>
        /// Hands the selected coupons to the caller and closes the popup.
        /// </summary>
        public ICommand ConfirmCommand => new AsyncRelayCommand(async () =>
        {
            SelectCallback?.Invoke(Items.Where(t => t.IsSelected).Select(t => t.Model).ToList());
            await NavigationHelper.PopPopupAsync();
        });
    }

    /// <summary>
    /// A titled group of the coupon list.
    /// </summary>
    public class SelectCouponGroup : List<SelectCouponItem>
    {
        public SelectCouponGroup(string title, IEnumerable<SelectCouponItem> items) : base(items)
        {
            Title = title;
        }

        public string Title { get; }
    }

    /// <summary>
    /// A coupon of the list and whether it is chosen.
    /// </summary>
    public partial class SelectCouponItem : ObservableObject
    {
        public SelectCouponItem(OrderCouponModel model)
        {
            Model = model;
        }

        public OrderCouponModel Model { get; }

        [ObservableProperty]
        private bool _isSelected;
    }
}
