using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// The signed-in shop's profile on the Mine tab.
/// </summary>
public partial class UserInformationDataModel : ObservableObject
{
    [ObservableProperty]
    private string _customerName;

    [ObservableProperty]
    private string _branchName;

    [ObservableProperty]
    private string _image;

    [ObservableProperty]
    private string _employeeName;

    [ObservableProperty]
    private string _employeePhone;

    /// <summary>
    /// Profile completion in percent, e.g. 87.5.
    /// </summary>
    [ObservableProperty]
    private decimal _completionRate;
}
