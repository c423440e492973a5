/*
 * Carries whether the user agreed, fixed at construction.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class AgreeTermMessage
    {
        public AgreeTermMessage(bool isAgree)
        {
            IsAgree = isAgree;
        }

        public bool IsAgree { get; }
    }
}
