/*
 * Wraps one OrderStatus as a selectable filter entry whose display name comes from the status's
 * description. Only IsSelected raises change notifications. The item does not handle selection
 * itself: its command passes the item to whatever SelectCallback the owner assigned.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;

namespace LanvoBex.ShopApp.ViewModels.Orders
{
    public class OrderFilterItemModel : ObservableObject
    {
        private bool _isSelected;
        public OrderFilterItemModel(OrderStatus status)
        {
            Name = status.GetDescription();
            Status = status;
        }

        public string Name { get; set; }
        public OrderStatus Status { get; set; }
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }

        public Action<OrderFilterItemModel> SelectCallback { get; set; }
        public ICommand SelectCommand
        {
            get
            {
                // Each read of the getter builds a new command. If no callback is set, running it
                // does nothing.
                return new Command(() =>
                {
                    SelectCallback?.Invoke(this);
                });
            }
        }
    }
}
