/*
 * Exposes a nullable barcode string as an observable property, alongside a public ParamBarCode
 * name constant.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.ViewModels.Sales;

public partial class ProductBarCodeViewModel : ViewmodelBase
{
    public const string ParamBarCode = "ParamBarCode";
    
    [ObservableProperty]
    private string? _barCode;
}
