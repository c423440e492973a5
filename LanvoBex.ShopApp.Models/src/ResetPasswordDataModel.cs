using CommunityToolkit.Mvvm.ComponentModel;
using FluentValidation;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Password reset form. Its validator has one rule set per step, named after the step's field:
/// Username (account and image code), Verification (SMS code), Password (new password).
/// </summary>
public partial class ResetPasswordDataModel : ObservableObject, IModel
{
    [ObservableProperty]
    private string _username;

    /// <summary>
    /// Image code.
    /// </summary>
    [ObservableProperty]
    private string _captcha;

    [ObservableProperty]
    private string _phoneNumber;

    [ObservableProperty]
    private string _verifyCode;

    [ObservableProperty]
    private string _password;

    [ObservableProperty]
    private string _confirm;

    /// <summary>
    /// The step-2 input: the SMS code sent to PhoneNumber.
    /// </summary>
    public string Verification => VerifyCode;
}

public class ResetPasswordDataModelValidator : AbstractValidator<ResetPasswordDataModel>
{
    public ResetPasswordDataModelValidator()
    {
        RuleSet(nameof(ResetPasswordDataModel.Username), () =>
        {
            RuleFor(model => model.Username).NotEmpty().WithMessage("请输入您需要找回的账号");
            RuleFor(model => model.Captcha).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("请输入图片中的文字")
                .Matches("^[a-zA-Z0-9]{4}$").WithMessage("图片验证码输入错误");
        });
        RuleSet(nameof(ResetPasswordDataModel.Verification), () =>
        {
            RuleFor(model => model.PhoneNumber).NotEmpty().WithMessage("当前用户没有绑定手机号");
            RuleFor(model => model.Verification).NotEmpty().WithMessage("验证码不能为空");
        });
        RuleSet(nameof(ResetPasswordDataModel.Password), () =>
        {
            PasswordRules.Apply(this, model => model.Password, model => model.Confirm);
        });
    }
}
