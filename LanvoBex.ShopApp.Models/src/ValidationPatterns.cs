using System.Linq.Expressions;
using FluentValidation;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Patterns shared by the form validators.
/// </summary>
internal static class ValidationPatterns
{
    /// <summary>
    /// Mainland mobile number, the pattern the pages use: 1, a digit from 3 to 9, nine digits.
    /// </summary>
    public const string PhoneNumber = "^1[3|4|5|6|7|8|9](\\d{9})$";

    /// <summary>
    /// Six-digit SMS code.
    /// </summary>
    public const string VerifyCode = "^\\d{6}$";

    /// <summary>
    /// "1、密码长度为8-18位 2、密码字符需要包含字母、数字" (ResetPasswordPage rules).
    /// </summary>
    public const string PasswordLetter = "[a-zA-Z]";

    public const string PasswordDigit = "\\d";
}

/// <summary>
/// New-password rules shown on the password pages: 8-18 characters with letters and digits, and
/// the confirmation must match.
/// </summary>
internal static class PasswordRules
{
    public static void Apply<T>(AbstractValidator<T> validator, Expression<Func<T, string>> password, Expression<Func<T, string>> confirm)
    {
        validator.RuleFor(password).Cascade(CascadeMode.Stop)
            .NotEmpty().WithMessage("请输入密码")
            .Length(8, 18).WithMessage("密码长度为8-18位")
            .Matches(ValidationPatterns.PasswordLetter).WithMessage("密码字符需要包含字母、数字")
            .Matches(ValidationPatterns.PasswordDigit).WithMessage("密码字符需要包含字母、数字");
        validator.RuleFor(confirm).Equal(password).WithMessage("两次输入的密码不一致");
    }
}
