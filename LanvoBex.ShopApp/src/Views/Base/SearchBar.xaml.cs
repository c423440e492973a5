/*
 * Code-behind for the home search bar; it only loads its XAML.
 */
namespace LanvoBex.ShopApp.Views.Base;

/// <summary>
/// 首页搜索栏，绑定 SearchCommonViewModel.Default
/// </summary>
public partial class SearchBar : ContentView
{
    public SearchBar()
    {
        InitializeComponent();
    }
}
