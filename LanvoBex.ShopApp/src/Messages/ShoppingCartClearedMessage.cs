/*
 * Empty message; its type alone tells receivers what happened.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ShoppingCartClearedMessage
    {
    }
}
