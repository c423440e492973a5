using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 商品搜索: the search box with history and hot terms, matching products while typing, and the
/// result list of the keyword searched.
/// </summary>
[ShellRoute()]
public partial class SearchPage : ContentPage
{
    public SearchPage()
    {
        InitializeComponent();
    }
}
