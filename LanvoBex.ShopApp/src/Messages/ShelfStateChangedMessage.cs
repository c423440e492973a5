/*
 * Reports a shelf state string with an optional message and popup list; only State is fixed, and
 * the other two default to null.
 */
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Messages
{
    public class ShelfStateChangedMessage
    {
        public ShelfStateChangedMessage(string state, string? message = null, List<ShelfCouponPopupDto>? popups = null)
        {
            State = state;
            Message = message;
            Popups = popups;
        }

        public string State { get; }
        public string? Message { get; set; }
        public List<ShelfCouponPopupDto>? Popups { get; set; }
    }
}
