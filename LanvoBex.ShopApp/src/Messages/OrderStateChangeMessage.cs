/*
 * Pairs an order's status before and after a change, both set once, so receivers can react to the
 * transition.
 */
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 订单状态改变消息
    /// </summary>
    public class OrderStateChangeMessage
    {
        /// <summary>
        /// The @ prefix lets the keyword new name a parameter.
        /// </summary>
        public OrderStateChangeMessage(OrderStatus old, OrderStatus @new)
        {
            OldState = old;
            NewState = @new;
        }

        /// <summary>
        /// 改变前的订单状态
        /// </summary>
        public OrderStatus OldState { get; }

        /// <summary>
        /// 改变后的订单状态
        /// </summary>
        public OrderStatus NewState { get; }
    }
}
