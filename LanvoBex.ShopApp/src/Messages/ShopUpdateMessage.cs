/*
 * Empty message; sending it is the whole signal.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ShopUpdateMessage { }
}
