/*
 * Represents one priced portion of a cart line, such as a flash-sale, special-price or
 * original-price share, with its own quantity, price, tags and limits. Its increase and decrease
 * commands change Quantity. Each real change raises PropertyChanged and then QuantityChanged with
 * the new value.
 */
using LanvoBex.ShopApp.Common;
using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Models
{
    public class ShoppingCartSectionModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {

        
        int _quantity;
        public long ProductId { get; set; }

        public long UnitId { get; set; }

        

        /// <summary>
        /// 售卖数量
        /// </summary>
        public int Quantity
        {
            get => _quantity;
            set
            {
                // SetProperty returns false when the value is unchanged, so QuantityChanged fires
                // only on an actual change.
                if (SetProperty(ref _quantity, value))
                {
                    QuantityChanged?.Invoke(Quantity);
                }
            }
        }

        /// <summary>
        /// 订单必选量
        /// </summary>
        public int MinimumQuantity { get; set; }
        /// <summary>
        /// 订单可选量
        /// </summary>
        public int MaximumQuantity { get; set; }
        /// <summary>
        /// Receives the new quantity after each change of Quantity.
        /// </summary>
        public Action<int> QuantityChanged { get; set; }

        /// <summary>
        /// stock check delegate
        /// </summary>
        public Func<bool> CheckStock { get; set; }

        /// <summary>
        /// 购物车商品数量变化时：通知父状态改变
        /// </summary>
        public Action<ShoppingCartItemModel> IncreaseQuantityCallback { get; set; }
        public Action<ShoppingCartItemModel> DecreaseQuantityCallback { get; set; }

        /// <summary>
        /// Each read builds a new command instance around the current delegates.
        /// </summary>
        public System.Windows.Input.ICommand IncreaseQuantityCommand
        {
            get
            {
                return new CommunityToolkit.Mvvm.Input.RelayCommand(() =>
                {
                    // Only an explicit false from CheckStock blocks the increase. With no
                    // CheckStock assigned, the quantity always goes up.
                    if (CheckStock?.Invoke() == false)
                    {
                        return;
                    }   
                    
                    Quantity++;
                });
            }
        }
        public System.Windows.Input.ICommand DecreaseQuantityCommand
        {
            get
            {
                return new CommunityToolkit.Mvvm.Input.RelayCommand(() =>
                {
                    // Decreasing stops at zero, so Quantity never goes negative through this
                    // command.
                    if(Quantity > 0)
                    {
                        Quantity--;
                    }
                    
                });
            }
        }

        public List<string> Tags { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// 是否是秒杀特价等优惠部分
        /// </summary>
        public bool IsPromotion { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// 是否为最后一个分段
        /// </summary>
        public bool IsLast { get; set; }
    }
}
