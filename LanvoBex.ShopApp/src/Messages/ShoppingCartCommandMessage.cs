
/*
 * Carries a cart action name as a string, fixed at construction.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ShoppingCartCommandMessage
    {
        public ShoppingCartCommandMessage(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }
}
