/*
 * Runs the app's FluentValidation validators through the same container registration the app uses,
 * and checks the exact messages each form step produces. Errors resolves the validator for the
 * model type and limits a run to the given rule sets, or runs every rule set when none is given.
 * The register model instead exposes its own per-step methods. Most cases expect exactly one
 * message, so each such row also proves that no other rule fires.
 */
using FluentValidation;
using LanvoBex.ShopApp.Models;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Models;

/// <summary>
/// Form checks of login, registration, password reset and account closing, with the validators
/// registered as the app registers them (AddObjectValidation).
/// </summary>
public class FormValidationTests
{
    /// <summary>
    /// Built once for the class; the tests only resolve validators from it.
    /// </summary>
    private static readonly IServiceProvider Services = new ServiceCollection().AddObjectValidation().BuildServiceProvider();

    private static List<string> Errors<T>(T model, params string[] ruleSets)
    {
        var validator = Services.GetRequiredService<IValidator<T>>();
        var result = validator.Validate(model, options =>
        {
            // IncludeAllRuleSets also runs rules outside any rule set, so the login tests, which
            // pass no names, see every rule.
            if (ruleSets.Length > 0) options.IncludeRuleSets(ruleSets);
            else options.IncludeAllRuleSets();
        });
        return result.Errors.Select(t => t.ErrorMessage).ToList();
    }

    [Theory]
    [InlineData("password", "", "secret", null, null, "请输入用户名")]
    [InlineData("password", "shop01", "", null, null, "请输入密码")]
    [InlineData("phone", null, null, "", "123456", "手机号码不能为空")]
    [InlineData("phone", null, null, "1234567890", "123456", "手机号码格式不正确")]
    [InlineData("phone", null, null, "13800138000", "", "验证码不能为空")]
    public void Login_rejects_missing_or_wrong_fields_of_the_chosen_type(string type, string username, string password, string phone, string code, string message)
    {
        var model = new UserLoginInputModel { Type = type, Username = username, Password = password, PhoneNumber = phone, VerifyCode = code };

        // In each row the fields of the other login type are null, yet only one message comes
        // back, so each type's rules apply only to its own fields.
        Assert.Equal(new[] { message }, Errors(model));
    }

    [Theory]
    [InlineData("password", "shop01", "secret", null, null)]
    [InlineData("phone", null, null, "16600001111", "123456")]
    public void Login_accepts_a_complete_form(string type, string username, string password, string phone, string code)
    {
        var model = new UserLoginInputModel { Type = type, Username = username, Password = password, PhoneNumber = phone, VerifyCode = code };

        Assert.Empty(Errors(model));
    }

    [Theory]
    [InlineData("abc123", "abc123", "密码长度为8-18位")]
    [InlineData("abcdefgh", "abcdefgh", "密码字符需要包含字母、数字")]
    [InlineData("12345678", "12345678", "密码字符需要包含字母、数字")]
    [InlineData("abcd1234", "abcd12345", "两次输入的密码不一致")]
    public void Register_password_step_enforces_the_password_rules(string password, string confirm, string message)
    {
        var model = new UserRegisterDataModel { Password = password, Confirm = confirm };

        // "abc123" has letters and digits but only six characters, so only the length rule fails;
        // the all-letter and all-digit rows fail only the mix rule; the last row passes both and
        // fails only the match.
        Assert.Equal(new[] { message }, model.ValidatePassword());
        Assert.Empty(new UserRegisterDataModel { Password = "abcd1234", Confirm = "abcd1234" }.ValidatePassword());
    }

    [Fact]
    public void Register_steps_check_only_their_own_fields()
    {
        var model = new UserRegisterDataModel
        {
            CustomerName = "门店", RegionId = 5, Address = "路1号", Contact = "张三", PhoneNumber = "1380013800", BranchId = 9,
            VerifyCode = "12 34 56"
        };

        // The ten-digit phone is the only base-info fault; the code with spaces passes the captcha
        // step, while five digits do not.
        Assert.Equal(new[] { "手机号码格式不正确" }, model.ValidateBaseInfo());
        Assert.Empty(model.ValidateCaptcha());
        model.VerifyCode = "12345";
        Assert.Equal(new[] { "验证码输入错误" }, model.ValidateCaptcha());
    }

    [Fact]
    public void Reset_password_steps_use_their_rule_sets()
    {
        var model = new ResetPasswordDataModel { Username = "shop01", Captcha = "a1b", PhoneNumber = "13800138000", Password = "abc", Confirm = "abc" };

        // Each rule set, named here by nameof of a property, reports only its own fault: the
        // three-character captcha, the missing verification code, or the three-character password.
        Assert.Equal(new[] { "图片验证码输入错误" }, Errors(model, nameof(ResetPasswordDataModel.Username)));
        Assert.Equal(new[] { "验证码不能为空" }, Errors(model, nameof(ResetPasswordDataModel.Verification)));
        Assert.Equal(new[] { "密码长度为8-18位" }, Errors(model, nameof(ResetPasswordDataModel.Password)));
    }

    [Theory]
    [InlineData("13800138000", "", "验证码不能为空")]
    [InlineData("13800138000", "12a456", "验证码输入错误")]
    [InlineData("", "123456", "手机号码不能为空")]
    public void Deregister_verify_step_checks_phone_and_code(string phone, string code, string message)
    {
        var model = new DeregisterDataModel { PhoneNumber = phone, VerifyCode = code };

        // Only the "verify" rule set runs; the empty-phone row still passes its six-digit code,
        // and "12a456" fails the format rule rather than the empty one.
        Assert.Equal(new[] { message }, Errors(model, "verify"));
    }
}
