/*
 * Popup for choosing order coupons. The constructor loads the offered coupons and already-selected
 * ids into the view model and forwards its selection result to the caller's callback, which is
 * detached once the popup disappears.
 */
using System;
using System.Collections.Generic;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.ViewModels.Orders;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;

namespace LanvoBex.ShopApp.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCouponPopup : PopupPage
    {
        public SelectCouponPopup(List<OrderCouponModel> coupons, List<long> selected, Action<List<OrderCouponModel>> callback)
        {
            InitializeComponent();
            ViewModel.InitFromList(coupons, selected);
            // The null-conditional call lets a null callback pass without error; the selection is
            // then dropped.
            ViewModel.SelectCallback = (List<OrderCouponModel> list) =>
            {
                callback?.Invoke(list);
            };
        }

        void CloseClicked(object sender, EventArgs e) => NavigationHelper.PopPopupAsync();

        protected override void OnDisappearing()
        {
            // Detaching here stops selections from reaching the caller after the popup is gone.
            ViewModel.SelectCallback = null;
            base.OnDisappearing();
        }

        protected override void OnPropertyChanged(string? propertyName = null)
        {
            if (propertyName == PaddingProperty.PropertyName)
            {
                // Only a positive bottom inset is zeroed, keeping the other sides. Re-setting
                // Padding re-enters this method, but Bottom is then 0, so it stops.
                if (Padding.Bottom > 0)
                {
                    Padding = new Thickness(Padding.Left, Padding.Top, Padding.Right, 0);
                }
            }

            base.OnPropertyChanged(propertyName);
        }
    }
}
