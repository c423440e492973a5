/*
 * Round-trip tests for the string encryption helpers and a channel check for converting a MAUI
 * colour to a Skia colour. Each cipher is decrypted back to the input, and the empty string is
 * among the inputs.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Tests.Framework;

public class SecurityAndColorTests
{
    [Theory]
    [InlineData("门店 #12 ok", "k8s!Key1")]
    [InlineData("", "abcdefgh")]
    public void Des_and_aes_give_back_what_they_encrypted(string text, string key)
    {
        var des = SecurityHelper.EncryptWithDes(text, key);
        Assert.Equal(text, SecurityHelper.DecryptFromDes(des, key));

        var aes = SecurityHelper.EncryptAES(text, key);
        // Requires the AES output to differ from the input for both data rows, the empty string
        // included.
        Assert.NotEqual(text, aes);
        Assert.Equal(text, SecurityHelper.DecryptAES(aes, key));
        // AES keys are padded with spaces to 32 characters, so a key with trailing spaces is the same key.
        Assert.Equal(aes, SecurityHelper.EncryptAES(text, key + "  "));
        Assert.Equal(text, SecurityHelper.DecryptFromBase64(SecurityHelper.EncryptWithBase64(text)));
    }

    [Fact]
    public void A_wrong_des_key_does_not_decrypt()
    {
        var cipher = SecurityHelper.EncryptWithDes("13800138000", "abcdefgh");
        // The lambda throws either way: when decryption itself throws, or when it returns other
        // text and Assert.Equal fails, so ThrowsAny passes in both cases.
        Assert.ThrowsAny<Exception>(() => Assert.Equal("13800138000", SecurityHelper.DecryptFromDes(cipher, "hgfedcba")));
    }

    [Fact]
    public void Colours_convert_to_skia_channel_by_channel()
    {
        var sk = Color.FromRgba(255, 128, 0, 64).ToSKColor();
        // Comparing all four channels as one tuple makes a swapped or rescaled channel fail the
        // test.
        Assert.Equal((255, 128, 0, 64), ((int)sk.Red, (int)sk.Green, (int)sk.Blue, (int)sk.Alpha));
    }
}
