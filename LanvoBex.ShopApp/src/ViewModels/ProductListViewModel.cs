/*
 * Turns the keyword, coupon, barcode and filter settings into a ProductSearchRequestMessage on the
 * default strong-reference messenger. Initialize subscribes to filter changes so that every change
 * sends a fresh search, and Dispose unsubscribes.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;

using System;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels
{
    public class ProductListViewModel : RouterViewModel
    {
        private string _keyword;

        public ProductFilterDataModel FilterModel { get; } = new ProductFilterDataModel();

        public string Keyword
        {
            get => _keyword;
            set => SetProperty(ref _keyword, value);
        }

        public long CouponId { get; set; }

        public string Barcode { get; set; }

        internal void Initialize()
        {
            FilterModel.FilterChanged += OnFilterChanged;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Unsubscribes whether or not disposing is true. Removing a handler that was never
            // added has no effect.
            FilterModel.FilterChanged -= OnFilterChanged;
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            SearchCommand.Execute(null);
        }

        public ICommand SearchCommand
        {
            get => new RelayCommand(Search);
        }

        void Search()
        {
            // Keyword, coupon and barcode are sent exactly as set. Null or 0 values are not
            // filtered out here.
            var message = new ProductSearchRequestMessage()
            {
                Keyword = Keyword,
                CouponId = CouponId,
                Barcode = Barcode,
                ExcludeOutOfStock = FilterModel.ExcludeOutOfStock,
                SortField = FilterModel.SortField,
                SortType = FilterModel.SortType,
                Sender = this,
            };

            StrongReferenceMessenger.Default.Send(message);
        }
    }
}
