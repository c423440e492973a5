/*
 * Holds one product row of an order detail, usable as a list item whose last-item flag raises
 * change notifications; its totals are computed on each read from the units' details.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Models.Common;

using System.Collections.Generic;
using System.Linq;


namespace LanvoBex.ShopApp.Models.Orders
{
    [ObservableObject]
    public partial class OrderDetailProductModel : IListItem
    {
        [ObservableProperty]
        private bool _isLast;

        public string Name { get; set; }
        public string Image { get; set; }

        public long Id { get; set; }

        public List<OrderDetailUnitModel> Units { get; set; }

        /// <summary>
        /// 是否可售
        /// </summary>
        public bool IsAvailableForSale { get; set; }

        /// <summary>
        /// Both totals add every detail in every unit, so units holding details of quantity 2 and 3
        /// give 5, and null Units gives 0.
        /// </summary>
        public decimal TotalPieces => Units?.Sum(u => u.Details.Sum(detail => detail.Quantity)) ?? 0;
        public decimal TotalAmount => Units?.Sum(u => u.Details.Sum(detail => detail.TotalAmount)) ?? 0;
    }
}  
