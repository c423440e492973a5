/*
 * Exposes a nullable ProductDetailModel as an observable property that raises change notifications
 * whenever it is assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Models.Sales;

namespace LanvoBex.ShopApp.ViewModels.Sales;

public partial class ProductArgumentViewModel : ViewmodelBase
{
    [ObservableProperty]
    private ProductDetailModel? _detailModel;
}
