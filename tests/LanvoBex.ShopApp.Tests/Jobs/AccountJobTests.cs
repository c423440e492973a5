/*
 * Drives the shop app's account flows end to end through its view models and pages, against the
 * shop server the shared fixture runs in process, then checks the outcome in the server's store.
 * Most tests log out first and reach the login page from the Mine tab. Each step runs on the main
 * thread through the fixture's Run, Do or Ui, and later results are awaited by polling with Until.
 * Toasts and dialogs are read from console output, so a test empties it with TakeConsole before
 * the step whose message it checks.
 */
using System.Text.RegularExpressions;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Control.TabView;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.Mobile.Shared.Views.Photo;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.User;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Common;
using LanvoBex.ShopApp.Views.User;
using LanvoBex.ShopServer;
using Mopups.Services;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Account jobs: register, reset password, deregister and personal info.</summary>
[Collection(JobsCollection.Name)]
public class AccountJobTests(AppFixture app)
{
    /// <summary>
    /// Logging out first makes the Mine tab's login command open the login page, whatever sign-in
    /// an earlier test left behind. IsType both checks the binding context and returns it typed.
    /// </summary>
    async Task<LoginViewModel> OpenLoginAsync()
    {
        PreferenceService.Logout();
        await app.Run(app.Tab<MineViewModel>().LoginCommand);
        return Assert.IsType<LoginViewModel>(app.Current.BindingContext);
    }

    /// <summary>
    /// Raises Clicked on the main thread for the one button under root that matches. Single throws
    /// when no button or more than one matches, so the predicate must pick exactly one, such as the
    /// dialog's button in grid column 1.
    /// </summary>
    Task Click(Element root, Func<Button, bool> which) => app.Do(() => root.GetVisualTreeDescendants().OfType<Button>().Single(which).SendClicked());

    /// <summary>The main page's tab content of that type, once the shell is back at the main page.</summary>
    internal static async Task<T> TabPageAsync<T>(AppFixture app)
    {
        // The shell can finish routing before its current page is the main page, so the lookup
        // waits for that first.
        await app.Ui(() => RouterHelper.GotoAsync("//root"));
        await app.Until(() => app.Current is MainPage, "main page");
        // Looks at each tab's current content. Single requires exactly one tab to hold content of
        // the type.
        return app.Current.FindByName<TabView>("MainTabView").TabItems.Select(t => t.CurrentContent).OfType<T>().Single();
    }

    /// <summary>A far shop cannot be linked, a near one is; the register page then needs a photo, the branch, the SMS code and a password.</summary>
    [Fact]
    public async Task A_shop_picked_on_the_map_registers_through_the_four_steps()
    {
        var login = await OpenLoginAsync();
        // The route name "amap" opens the map shop picker, as the next assertion checks.
        await app.Run(login.GotoCommand, "amap");
        var pick = Assert.IsType<AmapPoiPickViewModel>(Assert.IsType<AmapPoiPickPage>(app.Current).BindingContext);
        // Calling InvokeCmeraPostionChanged with a coordinate is what makes the picker load the
        // shops around that point.
        await app.Do(() => app.Current.FindByName<AMapView>("MapView").InvokeCmeraPostionChanged(new Latlng(23.13, 113.27)));
        await app.Until(() => pick.Items.Count >= 2, "shops around");
        // Empties the console so that the next assertion sees only the message from the first
        // selection.
        app.TakeConsole();
        // The first shop is refused with the more-than-1 km message. The second shop is accepted.
        await app.Run(pick.Items.Single(i => i.Data.Name == "天河便利店").SelectCommand);
        Assert.Contains("所选门店与当前门店位置差异超过1KM，无法关联", app.TakeConsole());
        await app.Run(pick.Items.Single(i => i.Data.Name == "越秀粮油店").SelectCommand);

        // The command is started but not awaited, because it blocks on the confirmation dialog.
        // The test answers the dialog and only then awaits the command.
        var submit = app.Run(pick.SubmitCommand);
        Dialog dialog = null;
        // Assigning inside the condition keeps the dialog found on the main thread for the message
        // check and the click.
        await app.Until(() => (dialog = app.ShownPopup<Dialog>()) != null, "confirm dialog");
        Assert.Equal("是否关联高德门店越秀粮油店?", dialog.Message);
        // The button in grid column 1 confirms. The pending submit then goes on to the register
        // page.
        await Click(dialog.Content, b => Grid.GetColumn(b) == 1);
        await submit;

        var reg = Assert.IsType<RegisterViewModel>(Assert.IsType<RegisterPage>(app.Current).BindingContext);
        // Region and address arrive already filled from the picked shop.
        Assert.Equal((440104L, "中山五路 20 号"), (reg.Model.RegionId, reg.Model.Address));
        (reg.Model.Contact, reg.Model.PhoneNumber) = ("黄先生", "13700000005");
        app.TakeConsole();
        // Asking for step 2 before a photo and a branch are set must be refused with the photo
        // message.
        await app.Do(() => reg.NextStepCommand.Execute(2));
        await app.Until(() => app.TakeConsole().Contains("请添加至少1张门头照"), "photo needed");
        // The picture is written to a fresh temporary folder, so the chooser is given a real file
        // path.
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "front.png");
        var picture = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
        await File.WriteAllBytesAsync(path, picture);
        // The photo grid's "+" tile as its list makes it: tapped, 图库, then the picture's path.
        var grid = app.Current.GetVisualTreeDescendants().OfType<PhotoGridView>().Single();
        var tiles = grid.GetVisualTreeDescendants().OfType<CollectionView>().Single();
        // Console input must be set before the tap, because the chooser reads its two answers from
        // it, one line each.
        Console.SetIn(new StringReader($"图库\n{path}\n"));
        // Builds the tile's view from the template selector outside the rendered list and fires
        // its tap recognizers, so no layout is needed.
        await app.Do(() => AppFixture.Tap((View)((DataTemplateSelector)tiles.ItemTemplate).SelectTemplate(grid.Items[0], tiles).CreateContent()));
        await app.Until(() => reg.Photos.Count == 1, "photo picked");

        // The branch picker opens as a popup. Its view model is taken from the top of the popup
        // stack.
        await app.Run(reg.ShowDataPickPageCommand, "branch");
        var branch = (GenericPickViewModel)MopupService.Instance.PopupStack[^1].BindingContext;
        // Branches load asynchronously for the region already on the model, so the wait lasts
        // until branch 501 is listed.
        await app.Until(() => branch.Items.Any(b => b.Id == 501), "branches of the region");
        await app.Do(() => branch.SelectCommand.Execute(branch.Items.Single(b => b.Id == 501)));
        await app.Until(() => reg.Model.BranchId == 501, "branch picked");

        // With the photo and branch now set, the same step request goes through.
        // SendVerifyCodeEnabled confirms that sending a code is possible on that step.
        await app.Do(() => reg.NextStepCommand.Execute(2));
        await app.Until(() => reg.Step == 2 && reg.SendVerifyCodeEnabled, "step 2");
        await app.Run(reg.SendVerifyCodeCommand);
        await app.Until(() => reg.IsVerifyCodeSent, "code sent");
        // The code comes from the server store's record of the last code sent to that number.
        reg.Model.VerifyCode = app.Store.Codes.LastSent("13700000005");
        // The step is passed as a string here and as an int elsewhere. The step waits show that
        // both forms are accepted.
        await app.Do(() => reg.NextStepCommand.Execute("3"));
        await app.Until(() => reg.Step == 3, "step 3");
        reg.Model.Password = reg.Model.Confirm = "Abcd1234";
        await app.Do(() => reg.NextStepCommand.Execute(4));
        await app.Until(() => reg.Step == 4, "registered");

        // The new user is looked up by phone number, and the shop it was linked to is looked up by
        // its customer id.
        var user = app.Store.Users.Single(u => u.PhoneNumber == "13700000005");
        var shop = app.Store.Customers.Single(c => c.Id == user.CustomerId);
        Assert.Equal(("越秀粮油店", 501L, 440104L, "黄先生", 1), (shop.Name, shop.BranchId, shop.RegionId, shop.Contact, shop.Photos.Count));
        // The watermarked photo went up; the user's own picture stays as it was.
        Assert.Equal(picture, await File.ReadAllBytesAsync(path));
    }

    /// <summary>A scanned shop code fills in its shop, and the salesperson it names stays locked.</summary>
    [Fact]
    public async Task A_scanned_shop_code_fills_in_its_shop_and_locks_the_salesperson_it_names()
    {
        var login = await OpenLoginAsync();
        await app.Run(login.GotoCommand, "amap");
        // Goes from the picker to the register page without picking a shop, so any shop fields can
        // only come from the scan.
        await app.Run(((AmapPoiPickViewModel)app.Current.BindingContext).GotoCommand, "register");
        var reg = Assert.IsType<RegisterViewModel>(Assert.IsType<RegisterPage>(app.Current).BindingContext);
        await app.Run(reg.ShowQrcodeScanPageCommand);
        // The scan page is pushed modally, so it is read from the window's modal stack rather than
        // from the shell's current page.
        var reader = Assert.IsType<BarcodeScanPage>(app.Window.Navigation.ModalStack[^1]).FindByName<CameraBarcodeReaderView>("ReaderView");
        // Raises the reader's detection callback with one QR result, as the camera would when it
        // reads a code.
        await app.Do(() => ((ICameraBarcodeReaderView)reader).BarcodesDetected(new BarcodeDetectionEventArgs([new BarcodeResult("3003,602", BarcodeFormat.QrCode)])));
        await app.Until(() => (reg.Model.CustomerName, reg.Model.BranchId, reg.Model.EmployeeName) == ("越秀粮油店", 501, "李丽"), "shop of the code");
        // Asking for the salesperson picker must open no popup, because the salesperson named by
        // the code is locked.
        await app.Run(reg.ShowDataPickPageCommand, "employee");
        Assert.Empty(MopupService.Instance.PopupStack);
    }

    /// <summary>A wrong captcha is refused; then captcha, SMS code and new password reset the user's password.</summary>
    [Fact]
    public async Task Reset_password_goes_from_captcha_through_sms_code_to_the_new_password()
    {
        var login = await OpenLoginAsync();
        app.TakeConsole();
        await app.Run(login.GotoCommand, "password/reset");
        var reset = Assert.IsType<ResetPasswordViewModel>(Assert.IsType<ResetPasswordPage>(app.Current).BindingContext);
        // Output is gathered across polls because each TakeConsole empties what it returns.
        var console = "";
        ImageSource shown = null;
        async Task<string> CaptchaAsync()
        {
            // Requires both a four-digit captcha line and an image other than the last one shown,
            // so a second call cannot return the first captcha again.
            await app.Until(() => Regex.IsMatch(console += app.TakeConsole(), @"captcha \w+: \d{4}") && reset.CaptchaImageSource != shown, "captcha");
            shown = reset.CaptchaImageSource;
            // Takes the last match in case several captchas were written since the last read. The
            // buffer is then emptied for the next call.
            var code = Regex.Matches(console, @"captcha \w+: (\d{4})")[^1].Groups[1].Value;
            console = "";
            return code;
        }
        var captcha = await CaptchaAsync();
        reset.Model.Username = "nanshan";
        // Picks a value sure to be wrong: "4321" when the real captcha is "1234", otherwise
        // "1234".
        reset.Model.Captcha = captcha == "1234" ? "4321" : "1234";
        await app.Do(() => reset.NextStepCommand.Execute(2));
        await app.Until(() => (console += app.TakeConsole()).Contains("图形验证码错误"), "wrong captcha refused");
        // A refused captcha keeps the page on step 1.
        Assert.Equal(1, reset.Step);

        // After the refusal a new captcha must be shown, and CaptchaAsync waits until it replaces
        // the old image.
        reset.Model.Captcha = await CaptchaAsync();
        await app.Do(() => reset.NextStepCommand.Execute(2));
        await app.Until(() => reset.Step == 2, "step 2");
        // Step 2 fills in the phone number the server holds for that username.
        Assert.Equal("13800000002", reset.Model.PhoneNumber);
        await app.Run(reset.SendVerifyCodeCommand);
        await app.Until(() => reset.SendVerifyCodeRemainSeconds > 0, "code sent");
        // Reset codes are stored under a key built from the user id, not under the phone number.
        reset.Model.VerifyCode = app.Store.Codes.LastSent("reset:1002");
        await app.Do(() => reset.NextStepCommand.Execute(3));
        await app.Until(() => reset.Step == 3, "step 3");
        reset.Model.Password = reset.Model.Confirm = "Abcd5678";
        await app.Do(() => reset.NextStepCommand.Execute(4));
        await app.Until(() => reset.Step == 4, "password reset");
        Assert.Equal("Abcd5678", app.Store.Users.Single(u => u.Id == 1002).Password);
    }

    /// <summary>The personal info shows the shop and phone; deregistering from the Mine menu needs the terms and the SMS code.</summary>
    [Fact]
    public async Task Personal_info_shows_the_shop_and_deregistering_takes_the_terms_and_the_sms_code()
    {
        // Uses a user added to the store here, so deregistering leaves the fixture's usual shop
        // user untouched.
        PreferenceService.Logout();
        var user = new UserRecord { Id = 1099, Username = "yuexiu", Password = "Yuexiu123", PhoneNumber = "13800000003", Name = "黄先生", CustomerId = 3003 };
        app.Store.Users.Add(user);
        // The token is granted through the app's account service and saved on the main thread, as
        // a successful login would do.
        var token = await app.Get<IAccountService>().GrantTokenAsync("password", new TokenRequestDto { Username = "yuexiu", Password = "Yuexiu123" });
        await app.Do(() => PreferenceService.SetToken(token));
        var mine = app.Tab<MineViewModel>();
        // Refresh reloads the Mine overview for the new user. The wait lasts until its shop name
        // arrives.
        await app.Run(mine.RefreshCommand);
        await app.Until(() => mine.UserInfoModel.CustomerName == "越秀粮油店", "Mine overview");
        await app.Run(mine.UserInfoCommand);
        var info = Assert.IsType<UserInfoViewModel>(Assert.IsType<UserInfoPage>(app.Current).BindingContext);
        // The phone number is shown in groups of 3, 4 and 4 digits.
        Assert.Equal(("越秀粮油店", "138 0000 0003"), (info.UserInfoModel.CustomerName, info.UserInfoModel.EmployeePhone));

        var minePage = await TabPageAsync<MinePage>(app);
        // The deregister entry is reached through the Mine page's logout button, which opens a
        // popup menu.
        await Click(minePage, b => b.Text == "退出");
        await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is LogoutPopupView, "logout menu");
        await Click(MopupService.Instance.PopupStack[^1], b => b.Text == "注销账号");
        await app.Until(() => app.Current is DeregisterPage, "deregister page");
        var de = (DeregisterViewModel)app.Current.BindingContext;
        // The terms must be agreed before NextStep will move to step2.
        de.Model.ToggleAgreeTermsCommand.Execute(null);
        await app.Run(de.NextStepCommand, "step2");
        Assert.Equal("step2", de.CurrentStep);
        await app.Run(de.SendVerifyCodeCommand);
        await app.Until(() => de.SendVerifyCodeRemainSeconds > 0, "code sent");
        de.Model.VerifyCode = app.Store.Codes.LastSent("13800000003");
        // The code must be set before step3 is asked for.
        await app.Run(de.NextStepCommand, "step3");
        Assert.Equal("step3", de.CurrentStep);
        await app.Run(de.SubmitCommand);
        // Submitting stamps the store's user as deregistered and signs the app out.
        Assert.NotNull(user.DeregisterTime);
        Assert.False(PreferenceService.IsAuthenticated);

        // Within the page's 7 days a login takes the account back.
        user.DeregisterTime = DateTime.UtcNow.AddDays(-6);
        // The returned token is not needed. The grant alone clears the deregistration.
        await app.Get<IAccountService>().GrantTokenAsync("password", new TokenRequestDto { Username = "yuexiu", Password = "Yuexiu123" });
        Assert.Null(user.DeregisterTime);
    }
}
