/*
 * Holds one cart line for an MVVM view: the product's identity, unit, price and promotion data,
 * plus a collection of priced sections whose quantities add up to the line's total. Quantity is
 * read from the sections, so changing a section's Quantity changes the line's total without this
 * class raising its own notification for it. Selection is toggled through SelectCommand and
 * reported both as a property change and through SelectStateChanged. Removal is handed to whatever
 * RemoveDelegate the owner assigned.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models.Sales;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Models
{
    public class ShoppingCartItemModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject, IModel
    {

        private bool _isSelected;
        public long Id { get; set; }
        public long ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public string Image { get; set; }

        public decimal Stock { get; set; }

        /// <summary>
        /// Shows stock with up to two decimals followed by the sale unit name, e.g. Stock 12.5 and
        /// unit box gives (库存12.5box). When ProductStockModel reports stock as hidden, the text is
        /// empty.
        /// </summary>
        public string StockText => ProductStockModel.Instance.IsStockVisible ? $"(库存{Stock:0.##}{UnitName})" : "";

        public decimal MinUnitStock { get; set; }

        public long UnitId { get; set; }
        public string UnitName { get; set; }
        public long MinUnitId { get; set; }

        public string MinUnitName { get; set; }
        public string Spec { get; set; }
        public decimal Price { get; set; }

        public decimal Factor { get; set; }

        /// <summary>
        /// 商品总数量
        /// </summary>
        public int Quantity
        {
            get
            {
                // Sums the sections. With no sections the line counts as 0, which also makes
                // SelectCommand force the line unselected.
                if (Sections == null || Sections.Count == 0)
                {
                    return 0;
                }

                return Sections.Sum(t => t.Quantity); ;
            }
        }

        public ProductSaleStatus? SaleStatus { get; set; }

        /// <summary>
        /// 是否可售卖状态：正常才能售卖
        /// </summary>
        public bool IsValid => SaleStatus == ProductSaleStatus.Normal;

        /// <summary>
        /// 商品选中状态
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Returns early on an unchanged value, so assigning the current value raises
                // neither PropertyChanged nor SelectStateChanged.
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged();
                SelectStateChanged?.Invoke(value);

            }
        }

        /// <summary>
        /// 商品数量变化
        /// </summary>
        public Action<int> QuantityChanged { get; set; }

        /// <summary>
        /// 商品选中状态变化
        /// </summary>
        public Action<bool> SelectStateChanged { get; set; }

        /// <summary>
        /// stock check delegate
        /// </summary>
        public Func<bool> CheckStock { get; set; }

        /// <summary>
        /// remove delegate invoked by the remove command
        /// </summary>
        public Func<ShoppingCartItemModel, Task> RemoveDelegate { get; set; }

        public System.Windows.Input.ICommand RemoveCommand
        {
            get
            {
                // A new command is built on each read. When no RemoveDelegate is assigned,
                // executing it does nothing.
                return new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(async () =>
                {
                    if (RemoveDelegate != null)
                    {
                        await RemoveDelegate(this);
                    }
                });
            } 
        }

        public System.Windows.Input.ICommand SelectCommand
        {
            get
            {
                return new CommunityToolkit.Mvvm.Input.RelayCommand(() =>
                {
                    // A line with at least one unit toggles its selection. An empty line is always
                    // set unselected, so it can never become selected through this command.
                    if (Quantity > 0)  
                    {
                        IsSelected = !IsSelected; // 数量大于0时切换选中状态
                    }
                    else
                    {
                       IsSelected = false; // 数量为0时取消选中
                   }
               });
           }
        }
        ~ShoppingCartItemModel()
        {
            RemoveDelegate = null;
            QuantityChanged = null;
            SelectStateChanged = null;
        }

        public List<string> Tags { get; set; }
        public string Gifts { get; set; }


        public decimal? MoneyOffAmount { get; set; }

        public decimal? DiscountAmount { get; set; }

        public string? Limitation { get; set; }

        public decimal? OriginalPrice { get; set; }

        public Mobile.Core.ObservableRangeCollection<ShoppingCartSectionModel> Sections { get; } = new Mobile.Core.ObservableRangeCollection<ShoppingCartSectionModel>();
    }


}
