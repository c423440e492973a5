/*
 * Holds the shop registration form. Three named rule sets in a single static validator each check
 * one step. ValidateBaseInfo, ValidateCaptcha and ValidatePassword each run one set and return its
 * error messages in the order they were produced. Setting CustomerId also raises a change for
 * IsBindingCustomer, which the page uses to lock fields for a bound customer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FluentValidation;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Shop registration form, filled in three steps: shop information, SMS code, password. Each
/// Validate* method checks one step and returns its error messages (empty when valid).
/// </summary>
public partial class UserRegisterDataModel : ObservableObject, IModel
{
    /// <summary>
    /// These rule set names are shared by the model and its validator; renaming one in only one
    /// place makes that step report no errors.
    /// </summary>
    public const string RuleSetBaseInfo = "baseinfo";
    public const string RuleSetCaptcha = "captcha";
    public const string RuleSetPassword = "password";

    /// <summary>
    /// One validator instance serves every form, since it is built from fixed rules alone.
    /// </summary>
    private static readonly UserRegisterDataModelValidator Validator = new();

    [ObservableProperty]
    private long _customerId;

    [ObservableProperty]
    private string _customerName;

    [ObservableProperty]
    private string _address;

    [ObservableProperty]
    private string _contact;

    [ObservableProperty]
    private string _phoneNumber;

    /// <summary>
    /// The number the last code was sent for.
    /// </summary>
    [ObservableProperty]
    private string _receivePhoneNumber;

    [ObservableProperty]
    private string _verifyCode;

    [ObservableProperty]
    private string _password;

    [ObservableProperty]
    private string _confirm;

    [ObservableProperty]
    private long _regionId;

    [ObservableProperty]
    private string _regionFullName;

    [ObservableProperty]
    private string _regionFullPath;

    [ObservableProperty]
    private int _regionLevel;

    [ObservableProperty]
    private long _companyId;

    [ObservableProperty]
    private long _distributorId;

    [ObservableProperty]
    private long _branchId;

    [ObservableProperty]
    private string _branchName;

    [ObservableProperty]
    private long _employeeId;

    [ObservableProperty]
    private string _employeeName;

    [ObservableProperty]
    private double _latitude;

    [ObservableProperty]
    private double _longitude;

    [ObservableProperty]
    private AmapPoiCustomerDto _amapPoi;

    /// <summary>
    /// A scanned existing customer fixes region and supplier.
    /// </summary>
    public bool IsBindingCustomer => CustomerId > 0;

    /// <summary>
    /// IsBindingCustomer is computed, so without this generated-hook notification the page would
    /// not see it change when CustomerId is set.
    /// </summary>
    partial void OnCustomerIdChanged(long value) => OnPropertyChanged(nameof(IsBindingCustomer));

    public List<string> ValidateBaseInfo() => ValidateRuleSet(RuleSetBaseInfo);

    public List<string> ValidateCaptcha() => ValidateRuleSet(RuleSetCaptcha);

    public List<string> ValidatePassword() => ValidateRuleSet(RuleSetPassword);

    /// <summary>
    /// IncludeRuleSets limits the run to that set's rules. An empty list means the step is valid.
    /// </summary>
    private List<string> ValidateRuleSet(string ruleSet)
    {
        var result = Validator.Validate(this, options => options.IncludeRuleSets(ruleSet));
        return result.Errors.Select(t => t.ErrorMessage).ToList();
    }
}

public class UserRegisterDataModelValidator : AbstractValidator<UserRegisterDataModel>
{
    public UserRegisterDataModelValidator()
    {
        RuleSet(UserRegisterDataModel.RuleSetBaseInfo, () =>
        {
            RuleFor(model => model.CustomerName).NotEmpty().WithMessage("请输入门店名称");
            // RegionId 0, the default, counts as no region chosen.
            RuleFor(model => model.RegionId).GreaterThan(0).WithMessage("请选择地区");
            RuleFor(model => model.Address).NotEmpty().WithMessage("请输入详细地址");
            RuleFor(model => model.Contact).NotEmpty().WithMessage("请输入联系人");
            RuleFor(model => model.PhoneNumber).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("手机号码不能为空")
                .Matches(ValidationPatterns.PhoneNumber).WithMessage("手机号码格式不正确");
            // The supplier is picked as a branch, so BranchId 0 means no supplier.
            RuleFor(model => model.BranchId).GreaterThan(0).WithMessage("请选择供应商");
        });
        // Cascade stop puts the empty check first, so Replace never runs on a null code. For
        // example, "123 456" becomes "123456" and passes the six-digit pattern, while "12345"
        // fails it.
        RuleSet(UserRegisterDataModel.RuleSetCaptcha, () =>
        {
            // The code may be typed in groups; spaces are dropped before the check, as before
            // sending it.
            RuleFor(model => model.VerifyCode).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("验证码不能为空")
                .Must(code => System.Text.RegularExpressions.Regex.IsMatch(code.Replace(" ", ""), ValidationPatterns.VerifyCode)).WithMessage("验证码输入错误");
        });
        // Uses the same password and confirmation rules as the reset password form.
        RuleSet(UserRegisterDataModel.RuleSetPassword, () =>
        {
            PasswordRules.Apply(this, model => model.Password, model => model.Confirm);
        });
    }
}
