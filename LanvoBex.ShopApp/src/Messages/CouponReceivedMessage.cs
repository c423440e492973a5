/*
 * Empty message; receivers react only to its type being sent.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class CouponReceivedMessage
    {
    }
}
