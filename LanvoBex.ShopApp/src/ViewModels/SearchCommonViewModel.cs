/*
 * Exposes shared search-bar state and commands: a bindable placeholder, a command that routes to
 * the search page, and a barcode scan command. Scanning opens a modal scanner page. Its callback
 * looks up the first scanned code through the product service. Then, on the main thread, it either
 * shows a not-found popup or closes the modal and routes to a product list or detail page. The
 * callback's boolean outcome travels through a TaskCompletionSource that is set inside the
 * main-thread block.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Common;
using System.Windows.Input;
using ZXing.Net.Maui;

namespace LanvoBex.ShopApp.ViewModels
{
    public class SearchCommonViewModel : ObservableObject, ICommonViewModel
    {
        private string _placeholder = "关键字";

        /// <summary>
        /// 搜索框占位字符，默认为：关键字
        /// </summary>
        public string Placeholder
        {
            get { return _placeholder; }
            set { SetProperty(ref _placeholder, value); }
        }

        /// <summary>
        /// Resolves the instance through Singleton.GetOrCreate rather than constructing one here.
        /// </summary>
        public static SearchCommonViewModel Default => Singleton.GetOrCreate<SearchCommonViewModel>();

        public ICommand RefreshCommand { get; }

        public ICommand SearchCommand
        {
            get
            {
                // The getter builds a fresh command on every read; the command only routes to
                // SearchPage.
                return new AsyncRelayCommand(async () =>
                {
                    await RouterHelper.GotoAsync<SearchPage>(null, true, null);
                });
            }
        }

        /// <summary>
        /// Lazy, so the product service is looked up from the ServiceLocator only when a scan first
        /// needs it, not when the view model is built.
        /// </summary>
        readonly Lazy<IProductService> _productService = new(() => ServiceLocator.GetService<IProductService>(false));

        public ICommand ScanCodeCommand
        {
            get
            {
                return new AsyncRelayCommand(async () =>
                {
                    await NavigationHelper.PushModalAsync(() =>
                    {
                        // The scanner accepts one-dimensional barcode formats only. Callback
                        // returns false for no result, no match or a failed search, and true once
                        // at least one product matches.
                        return new BarcodeScanPage(BarcodeFormats.OneDimensional, false)
                        {
                            Title = "请扫商品条码",
                            Callback = new Func<BarcodeResult[], Task<bool>>(async (results) =>
                            {
                                // A null or empty result array returns false without searching;
                                // only the first result's Value is used as the shop barcode.
                                if (results?.Length > 0)
                                {
                                    var keyword = new ProductQueryDto()
                                    {
                                        ShopBarCode = results[0].Value
                                    };
                                    // The TaskCompletionSource carries the outcome out of the
                                    // main-thread block so the callback can return it at the end.
                                    TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                                    try
                                    {
                                        // The search runs on the callback's context; all UI work
                                        // that follows is marshalled through
                                        // InvokeOnMainThreadAsync.
                                        var products = await _productService.Value.SearchProductAsync(keyword, QueryPaginate.New());
                                        await MainThread.InvokeOnMainThreadAsync(async () =>
                                        {
                                            if (products == null || products.Count == 0)
                                            {
                                                await Application.Current.MainPage.ShowPopupAsync(new BarcodeScanAlert()
                                                {
                                                    Message = $"抱歉！没有找到条码为{results[0].Value}的商品",
                                                });
                                                // The popup is awaited before false is set, so the
                                                // callback's result waits until the alert is closed.
                                                tcs.SetResult(false);
                                            }
                                            else
                                            {
                                                // True is set before the modal is popped. The
                                                // callback still returns only after the whole
                                                // main-thread block, navigation included, has
                                                // finished, because that block is awaited.
                                                tcs.SetResult(true);
                                                await NavigationHelper.PopModalAsync();
                                                // Several matches, e.g. 3 products sharing one
                                                // barcode, route to ProductListPage with the barcode
                                                // and search set to false. Exactly one match routes
                                                // straight to its detail page by Id.
                                                if (products.Count > 1)
                                                {
                                                    await RouterHelper.GotoAsync<ProductListPage>(null, true, new Dictionary<string, object>()
                                                    {
                                                        { "title", "商品条码" },
                                                        {"search", false },
                                                        {"barcode", results[0].Value }
                                                    });
                                                }
                                                else if (products.Count == 1)
                                                {
                                                    await RouterHelper.GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object>()
                                                    {
                                                        { nameof(ProductDetailPage.ParamProductId), products[0].Id }
                                                    });
                                                }
                                            }
                                        });
                                    }
                                    catch
                                    {
                                        // Any exception from the search or the main-thread block
                                        // reports false to the scanner.
                                        tcs.SetResult(false);
                                    }
                                    return await tcs.Task;
                                }
                                return false;
                            }),
                        };
                    });
                });
            }
        }
    }
}
