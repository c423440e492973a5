/*
 * Carries no data; the message type alone is the signal.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class CouponSearchRequestMessage
    {
    }
}
