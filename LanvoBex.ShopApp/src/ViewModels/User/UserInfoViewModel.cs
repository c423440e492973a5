/*
 * Fills a user info model once, at construction, from values stored in PreferenceService. The
 * phone number is grouped with spaces for display.
 */
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.ViewModels.User;

public class UserInfoViewModel : RouterViewModel
{
    public UserInformationDataModel UserInfoModel { get; } = new UserInformationDataModel()
    { 
        CustomerName = PreferenceService.CustomerName, 
        Image = PreferenceService.CustomerImage ?? "image_default_avatar",
        EmployeePhone = PreferenceService.PhoneNumber.Length > 9 ? PreferenceService.PhoneNumber.Insert(3, " ").Insert(8, " ") : ""
    };
}
