/*
 * Extra keyboard setting; its only value, ForceInteger, is 1.
 */
namespace LanvoBex.Mobile.Framework.Control
{
    public enum KeyboardExt
    {
        ForceInteger = 1
    }
}
