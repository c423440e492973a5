/*
 * Runs account flows end to end against ShopServerFixture, which supplies the client services
 * through Get, logs in through LoginAsync and exposes its Store so a test can read codes it
 * issued. Each test creates and disposes its own fixture, so registrations, tokens and password
 * changes do not carry over. The tests cover login, one-time refresh tokens, registration gated by
 * an SMS code, and a password reset gated by a captcha and a code.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Server;

public class AccountServerTests
{
    [Fact]
    public async Task Login_gives_a_token_of_the_user_and_refuses_a_wrong_password()
    {
        using var f = new ShopServerFixture();
        var account = f.Get<IAccountService>();

        var token = await f.LoginAsync();
        // Logging in without arguments gives account 1001, whose token also carries customer_id
        // 3001.
        Assert.Equal(1001, TokenHelper.GetSubject(token.AccessToken));
        Assert.True(TokenHelper.Validate(token.AccessToken));
        Assert.Contains(TokenHelper.Resolve(token.AccessToken), c => c.Type == "customer_id" && c.Value == "3001");
        Assert.True((await account.CheckReviewStatusAsync(1001, token.AccessToken)).IsShop);

        var error = await Assert.ThrowsAnyAsync<Exception>(() => f.LoginAsync(password: "wrong"));
        Assert.Equal("用户名或密码错误", error.Message);
    }

    [Fact]
    public async Task A_refresh_token_renews_the_tokens_once()
    {
        using var f = new ShopServerFixture();
        var account = f.Get<IAccountService>();
        var first = await f.LoginAsync();

        var renewed = await account.RefreshTokenAsync(first.RefreshToken);
        Assert.Equal(1001, TokenHelper.GetSubject(renewed.AccessToken));
        Assert.NotEqual(first.RefreshToken, renewed.RefreshToken);
        // The first refresh token is refused after its one use.
        await Assert.ThrowsAnyAsync<Exception>(() => account.RefreshTokenAsync(first.RefreshToken));
    }

    [Fact]
    public async Task Registering_with_the_sms_code_creates_an_unreviewed_shop_that_can_log_in()
    {
        using var f = new ShopServerFixture();
        var notification = f.Get<INotificationService>();
        var account = f.Get<IAccountService>();
        const string phone = "13700000009";
        // The nearby places come back nearest first; the first is under 1000 away and the second
        // over.
        var around = await f.Get<IBaseDataService>().SearchAroundAsync(new AmapPoiSearchRequest { Latitude = 23.13, Longitude = 113.27 }, 1, 10);
        Assert.Equal(new[] { "越秀粮油店", "天河便利店", "石牌粮油店", "南山小超市" }, around.Select(p => p.Name));
        Assert.True(around[0].Distance < 1000 && around[1].Distance > 1000);
        var request = new RegisterRequestDto
        {
            PhoneNumber = phone, Password = "Reg@123", Name = "周店长", CustName = "珠江新城店", RegionId = 440106, BranchId = 501, EmployeeId = 601,
        };

        Assert.True(await notification.SendSmsVerifyCodeAsync(phone));
        // Registering before the code is checked fails, as does checking a wrong code; the code
        // actually sent is read from the store.
        await Assert.ThrowsAnyAsync<Exception>(() => account.RegisterAsync(request));
        await Assert.ThrowsAnyAsync<Exception>(() => notification.CheckVerificationCodeAsync(phone, "000000"));
        await notification.CheckVerificationCodeAsync(phone, f.Store.Codes.LastSent(phone));
        Assert.True(await account.RegisterAsync(request));

        var token = await f.LoginAsync(phone, "Reg@123");
        // The id passed is 0, and the profile returned is that of the new, unreviewed shop.
        var profile = await account.CheckReviewStatusAsync(0, token.AccessToken);
        Assert.False(profile.IsShop);
        Assert.Equal("珠江新城店", profile.CustomerName);
        // A second registration with the same request is refused.
        await Assert.ThrowsAnyAsync<Exception>(() => account.RegisterAsync(request));
    }

    [Fact]
    public async Task A_password_is_reset_with_the_captcha_and_the_issued_code()
    {
        using var f = new ShopServerFixture();
        var notification = f.Get<INotificationService>();
        var account = f.Get<IAccountService>();

        // The fresh GUID keys the captcha; the returned request token is passed to every later
        // step of the reset.
        var (image, requestToken) = await account.GetCaptchaImageAsync(Guid.NewGuid().ToString());
        Assert.NotEmpty(await image.ReadAsByteArrayAsync());
        await Assert.ThrowsAnyAsync<Exception>(() => account.CheckUsernameAsync("tianhe", "xxxx", requestToken));
        var user = await account.CheckUsernameAsync("tianhe", f.Store.Codes.Captcha(requestToken).Code, requestToken);
        Assert.Equal("13800000001", user.PhoneNumber);

        await notification.SendVerificationCodeAsync("tianhe", false, requestToken);
        // The reset is refused until the code is checked; the new password travels as base64 of
        // its UTF-8 bytes.
        await Assert.ThrowsAnyAsync<Exception>(() => account.ResetPasswordAsync(new ResetPasswordRequestDto { Username = "tianhe", NewPassword = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("New@456")) }, requestToken));
        // The reset code is stored under "reset:" plus the user id, 1001, rather than the
        // username.
        await notification.CheckVerificationCodeAsync("tianhe", f.Store.Codes.LastSent("reset:1001"), false, requestToken);
        await account.ResetPasswordAsync(new ResetPasswordRequestDto { Username = "tianhe", NewPassword = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("New@456")) }, requestToken);

        await f.LoginAsync(password: "New@456");
        // After the reset the new password works and the default login, with the old password,
        // fails.
        await Assert.ThrowsAnyAsync<Exception>(() => f.LoginAsync());
    }
}
