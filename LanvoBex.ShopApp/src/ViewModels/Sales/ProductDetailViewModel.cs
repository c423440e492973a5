/*
 * Loads one product's details and exposes them to the detail page through Model, plus actions that
 * open related popups and pages. Loading starts from Init or from a navigation query carrying
 * ParamProductId. The request runs on a background scheduler, and OnDetailSucceed, on the main
 * thread, fills DetailDto and Model, raises DetailLoaded, then starts a flash-sale countdown if
 * time remains. Each countdown tick writes the remaining time and its text back to Model and
 * passes the text to FlashSaleTimeStrAction. Load errors are shown as a toast.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Sales;
using MudBlazor;
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.ViewModels.Sales
{
    /// <summary>
    /// 商品详情viewmodel
    /// </summary>
    public class ProductDetailViewModel : RouterViewModel, IQueryAttributable
    {
        /// <summary>
        /// Query key under which navigation passes the product id; HotSellingAroundViewModel sends
        /// the id as a long.
        /// </summary>
        public const string ParamProductId = "ParamProductId";
        private IProductService _productService;
        public ProductDetailViewModel(IProductService productService)
        {
            _productService = productService;

        }

        /// <summary>
        /// Callbacks set by the page: DetailLoaded fires after Model is filled, and
        /// FlashSaleTimeStrAction fires with each new countdown text. Both are null-checked before
        /// they are called.
        /// </summary>
        public Action DetailLoaded { get; set; }
        public Action<string> FlashSaleTimeStrAction { get; set; }
        public ProductDetailModel Model { get; } = new ProductDetailModel();
        /// <summary>
        /// Raw detail kept alongside Model; it stays null until a load succeeds, which AddCart and
        /// OpenPickUpCouponsPage depend on.
        /// </summary>
        public ProductDetailDto DetailDto { get; set; }
        public int ShopCartCount { get; set; } 

        public void Init(long productId)
        {
            GetProductDetailAsync(productId);
        }

        /// <summary>
        /// Only a long id above zero starts a load. A missing key, a value of another type such as
        /// int, or an id of zero or less is ignored silently.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.TryGetValue(ParamProductId, out var obj))
            {
                if (obj is long id)
                {
                    if (id > 0)
                    {
                        GetProductDetailAsync(id);
                    }
                }
            }
        }


        /// <summary>
        /// Returns at once and discards the subscription handle; the outcome arrives only through
        /// OnDetailSucceed or OnDetailError.
        /// </summary>
        private void GetProductDetailAsync(long id)
        {
            // The request is subscribed on the default scheduler so it runs off the calling
            // thread; results are observed on the main thread.
            _productService.GetProductDetailObservable(id)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .Subscribe(OnDetailSucceed, OnDetailError);
        }

        /// <summary>
        /// Order matters: DetailDto and Model are filled before DetailLoaded so its handlers see
        /// the new data, and the countdown starts last from the freshly mapped FlashSaleRemainTime.
        /// </summary>
        private void OnDetailSucceed(ProductDetailDto detail)
        {
            DetailDto = detail;
            ProductModelExtension.MapFrom(Model,detail);
            DetailLoaded?.Invoke();
            FlashSaleCountDown();
        }


        private void FlashSaleCountDown()
        {
            if (Model.FlashSaleRemainTime.HasValue)
            {
                if(Model.FlashSaleRemainTime.Value.TotalSeconds > 0)
                {
                    // Captured once, so each tick subtracts from the starting span rather than
                    // from the value written on the previous tick.
                    var SpanTime = Model.FlashSaleRemainTime.Value;
                    // The timer first fires after one second with count 0, then every second, and
                    // each value is the starting span minus count seconds; zero or less is
                    // filtered out. Example: with 5 s remaining the ticks show 5, 4, 3, 2 and 1 at
                    // seconds 1 to 5, and nothing after that.
                    Observable.Timer(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1))
                               .Select(count => SpanTime - TimeSpan.FromSeconds(count))
                               .Where(t => t.TotalSeconds > 0)
                               .SubscribeOn(Scheduler.Default)
                               .ObserveOn(MainScheduler.Instance)
                               .UntilToDispose(this)
                               .Subscribe(t =>
                               {
                                   Model.FlashSaleRemainTime = t;
                                   Model.FlashSaleTimeStr = Model.FlashSaleRemainTime.Value.ToUnitStringShort();
                                   FlashSaleTimeStrAction?.Invoke(Model.FlashSaleTimeStr);
                               }, exception =>
                               {

                               });
                }
               
            }
        }

        private void OnDetailError(Exception e)
        {
            ToastUtil.Toast(e.ConvertToMessage());
        }

        /// <summary>
        /// cateids is null when DetailDto or its Categorys is null, as before the detail has
        /// loaded; productId is whatever Model holds at that moment.
        /// </summary>
        public Task OpenPickUpCouponsPage()
        {
            long productId = Model.ProductId;
            long[] cateids = DetailDto?.Categorys?.Select(c => c.ThreeCategoryId).ToArray();
            return NavigationHelper.PushPopupAsync(new PickUpCouponPopup(productId,cateids));
        }

        public Task OpenPromotionActivitiesPage()
        {
            return NavigationHelper.PushPopupAsync(new ProductPromotionPopup(Model.PromotionalActivities));
        }

        public Task OpenArgumentsPage()
        {
            return NavigationHelper.PushPopupAsync(new ProductArgumentPage(Model));
        }
        public Task OpenBarCodePage()
        {
            return NavigationHelper.PushPopupAsync(new ProductBarCodePop(Model.BarCode));
        }

        /// <summary>
        /// Set while a collect request is in flight, so repeated taps return at once instead of
        /// toggling again.
        /// </summary>
        private bool _lockCollect = false;
        public async Task SwitchCollectAsync()
        {
            if(_lockCollect)
            {
                return;
            }
            _lockCollect = true;
            // The flag flips before the request, so the UI changes at once; this method never
            // flips it back, whatever the request does.
            Model.IsCollected = !Model.IsCollected;
            await _productService.CollectProductAsync(Model.ProductId,this.ToDisposeToken()).IgnoreExceptionAsync();
            _lockCollect = false;
            // Both shared lists refresh after the lock is released, on every call that gets past
            // the guard.
            ProductSuggestionProvider.Default.RefreshCommand.Execute(null);
            ProductCommonViewModel.Default.RefreshCommand.Execute(null);
        }

        public Task OpenCartPage()
        {
            return this.GotoAsync<WrapShoppingCartPage>();
            
        }
        public Task AddCart()
        {
            // Passes DetailDto, which is null until a load has succeeded.
            return NavigationHelper.PushPopupAsync(() => new ProductBuyPage(DetailDto));
        }
    }
}
