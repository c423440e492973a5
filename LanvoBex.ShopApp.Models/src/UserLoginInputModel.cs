/*
 * Holds the login form and its two modes, chosen by the Type string. The validator reads Type so
 * that only the active mode's fields are checked. The commands flip Type and RememberPassword, and
 * the generated properties notify the page of each change.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FluentValidation;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Login form. Type "password" logs in with user name and password, "phone" with phone number
/// and SMS code.
/// </summary>
public partial class UserLoginInputModel : ObservableObject, IModel
{
    [ObservableProperty]
    private string _type = "password";

    [ObservableProperty]
    private string _username;

    [ObservableProperty]
    private string _password;

    [ObservableProperty]
    private bool _rememberPassword;

    [ObservableProperty]
    private string _phoneNumber;

    [ObservableProperty]
    private string _verifyCode;

    [ObservableProperty]
    private bool _agreeTerms;

    /// <summary>
    /// Any Type other than "phone" switches to phone, so an unexpected value falls back into the
    /// two modes. Each read of these command properties builds a new command.
    /// </summary>
    public ICommand SwitchTypeCommand => new RelayCommand(() => Type = Type == "phone" ? "password" : "phone");

    public ICommand ChangeRememberPasswordCommand => new RelayCommand(() => RememberPassword = !RememberPassword);
}

/// <summary>
/// Only the fields of the chosen login type are checked.
/// </summary>
public class UserLoginInputModelValidator : AbstractValidator<UserLoginInputModel>
{
    public UserLoginInputModelValidator()
    {
        // Every Type except "phone" validates user name and password.
        When(model => model.Type == "phone", () =>
        {
            // Cascade stop means an empty number reports only the empty message, not the format
            // message as well.
            RuleFor(model => model.PhoneNumber).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("手机号码不能为空")
                .Matches(ValidationPatterns.PhoneNumber).WithMessage("手机号码格式不正确");
            RuleFor(model => model.VerifyCode).NotEmpty().WithMessage("验证码不能为空");
        }).Otherwise(() =>
        {
            RuleFor(model => model.Username).NotEmpty().WithMessage("请输入用户名");
            RuleFor(model => model.Password).NotEmpty().WithMessage("请输入密码");
        });
    }
}
