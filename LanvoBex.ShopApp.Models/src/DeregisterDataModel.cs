/*
 * Holds the account-closing form's phone number, code and terms checkbox as observable properties,
 * and DeregisterDataModelValidator checks the phone and the code only under the "verify" rule set.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FluentValidation;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Account closing form: the terms must be agreed, then the SMS code sent to the account's phone
/// is checked (rule set "verify").
/// </summary>
public partial class DeregisterDataModel : ObservableObject, IModel
{
    /// <summary>
    /// The rules exist only in this rule set, so validating with the default rule set checks
    /// nothing here; callers must name this rule set.
    /// </summary>
    public const string RuleSetVerify = "verify";

    [ObservableProperty]
    private string _phoneNumber;

    [ObservableProperty]
    private string _verifyCode;

    [ObservableProperty]
    private bool _agreeTerms;

    public ICommand ToggleAgreeTermsCommand => new RelayCommand(() => AgreeTerms = !AgreeTerms);
}

public class DeregisterDataModelValidator : AbstractValidator<DeregisterDataModel>
{
    public DeregisterDataModelValidator()
    {
        RuleSet(DeregisterDataModel.RuleSetVerify, () =>
        {
            RuleFor(model => model.PhoneNumber).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("手机号码不能为空")
                .Matches(ValidationPatterns.PhoneNumber).WithMessage("手机号码输入错误");
            // Cascade Stop ends the chain when NotEmpty fails, so Must never sees a null code.
            // Spaces are removed before matching, so "12 34" is tested as "1234".
            RuleFor(model => model.VerifyCode).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("验证码不能为空")
                .Must(code => System.Text.RegularExpressions.Regex.IsMatch(code.Replace(" ", ""), ValidationPatterns.VerifyCode)).WithMessage("验证码输入错误");
        });
    }
}
