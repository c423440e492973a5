/*
 * Empty message; receivers act on its type alone.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ShoppingCartStateChangedMessage
    {
    }
}
