using LanvoBex.Mobile.Framework.Helper;

namespace LanvoBex.ShopApp;

/// <summary>
/// Encodes a user password before it is sent to reset the account password.
/// </summary>
public static class PasswordHelper
{
    /// <summary>
    /// Base64 of the UTF-8 password (SecurityHelper.EncryptWithBase64).
    /// </summary>
    public static string EncryptUserPassword(string password)
    {
        return SecurityHelper.EncryptWithBase64(password);
    }
}
