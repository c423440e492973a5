/*
 * Runs two login jobs from the Mine tab, each starting logged out. The first is a password login,
 * refused first for the missing terms and then for a wrong password, then accepted and ended by
 * logout. The second is a phone login whose SMS code, read back from the store, belongs to a shop
 * under review; it opens the review page modally and leaves the session unauthenticated.
 */
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs: log in with password, and log out, from the Mine tab.</summary>
[Collection(JobsCollection.Name)]
public class SessionJobTests(AppFixture app)
{
    [Fact]
    public async Task Login_needs_the_terms_and_the_right_password_and_logout_ends_the_session()
    {
        PreferenceService.Logout();
        var mine = app.Tab<MineViewModel>();
        await app.Ui(() => ((IAsyncRelayCommand)mine.LoginCommand).ExecuteAsync(null));
        var login = Assert.IsType<LoginViewModel>(Assert.IsType<LoginPage>(app.Current).BindingContext);
        login.Model.Username = "tianhe";
        login.Model.Password = "wrong";
        // The console is read first to drop earlier output, so each check below sees only what its
        // own submission printed.
        app.TakeConsole();

        await app.Ui(() => ((IAsyncRelayCommand)login.SubmitCommand).ExecuteAsync(null));
        Assert.Contains("请先阅读并同意《用户协议》及《隐私政策》", app.TakeConsole());
        login.AgreeTerms = true;
        // With the terms accepted, the wrong password is rejected, and the app stays on the login
        // page without a session.
        await app.Ui(() => ((IAsyncRelayCommand)login.SubmitCommand).ExecuteAsync(null));
        Assert.False(PreferenceService.IsAuthenticated);
        Assert.IsType<LoginPage>(app.Current);
        Assert.Contains("用户名或密码错误", app.TakeConsole());

        login.Model.Password = "Shop@123";
        await app.Ui(() => ((IAsyncRelayCommand)login.SubmitCommand).ExecuteAsync(null));
        Assert.True(PreferenceService.IsAuthenticated);
        Assert.Equal(1001, PreferenceService.UserId);
        Assert.IsType<MainPage>(app.Current);

        mine.LogoutCommand.Execute(null);
        Assert.False(PreferenceService.IsAuthenticated);
    }

    /// <summary>A phone login with the SMS code of a shop still under review waits on the review page.</summary>
    [Fact]
    public async Task Phone_login_with_the_sms_code_of_an_unreviewed_shop_waits_for_the_review()
    {
        PreferenceService.Logout();
        await app.Ui(() => ((IAsyncRelayCommand)app.Tab<MineViewModel>().LoginCommand).ExecuteAsync(null));
        var login = Assert.IsType<LoginViewModel>(app.Current.BindingContext);
        login.AgreeTerms = true;
        // SwitchType moves the form from password to phone login, and the send button is enabled
        // once the number is filled in.
        login.Model.SwitchTypeCommand.Execute(null);
        login.Model.PhoneNumber = "13800000002";
        Assert.True(login.SendVerifyCodeEnabled);
        await app.Ui(() => login.SendVerifyCodeCommand.ExecuteAsync(null));
        await app.Until(() => login.SendVerifyCodeRemainSeconds > 0, "code sent");
        // The code the store last sent to this number is copied in, as a user reading the SMS
        // would type it.
        login.Model.VerifyCode = app.Store.Codes.LastSent("13800000002");

        await app.Ui(() => ((IAsyncRelayCommand)login.SubmitCommand).ExecuteAsync(null));
        Assert.IsType<UserUnreviewPage>(app.Window.Navigation.ModalStack.LastOrDefault());
        Assert.False(PreferenceService.IsAuthenticated);
        // The review page is popped so that later jobs do not start underneath it.
        await app.Ui(() => app.Window.Navigation.PopModalAsync());
    }
}
