using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// A category (or product line) shown in the category bars; IsSelected marks the current one.
/// </summary>
public partial class ProductCategoryItemModel : ObservableObject, IModel
{
    [ObservableProperty]
    private bool _isSelected;

    public long Id { get; set; }

    public string Code { get; set; }

    public string Name { get; set; }

    public string Image { get; set; }

    /// <summary>
    /// First character of the name, shown in place of a missing image.
    /// </summary>
    public string NameAbbr => string.IsNullOrEmpty(Name) ? string.Empty : Name.Substring(0, 1);
}
