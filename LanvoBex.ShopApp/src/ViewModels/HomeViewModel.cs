/*
 * Drives the home tab: it routes navigation and add-to-cart requests that arrive as JSON
 * arguments, refreshes on command or on sign-in changes, and shows coupon popups when the shelf
 * state changes. Initialize registers for ShelfStateChangedMessage, and its handler stores the
 * state and may run CheckCouponAsync. That method asks CheckCouponPopupEnableAsync whether each
 * popup type is inside its time window and daily limit. It queues the enabled types, shows them in
 * turn and saves each showing through SaveCouponPopupRecordAsync, which the next check reads back.
 * CouponPopped is reset on login and logout so coupons can pop again.
 */
namespace LanvoBex.ShopApp.ViewModels;

using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;

public class HomeViewModel : MainTabViewModel
{
    /// <summary>
    /// A count of 1 lets CheckCouponAsync treat a taken slot as a popup run already in progress and
    /// return at once.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

    // Services
    private readonly Lazy<IPromotionService> _promotionService = new Lazy<IPromotionService>(() => ServiceLocator.GetService<IPromotionService>());

    private readonly Lazy<LanvoBex.ShopApp.Repository.ILocalDataService> _localDataService = new Lazy<LanvoBex.ShopApp.Repository.ILocalDataService>(() => ServiceLocator.GetService<LanvoBex.ShopApp.Repository.ILocalDataService>());

    private readonly Lazy<IProductService> _productService = new Lazy<IProductService>(() => ServiceLocator.GetService<IProductService>());

    private bool _isRefreshing;
    private string _shelfState = "Normal";

    /// <summary>
    /// Set when a popup run completes without error, even if nothing was shown; the shelf-state
    /// handler checks it and authentication changes clear it.
    /// </summary>
    private bool CouponPopped { get; set; }

    private async Task CheckCouponAsync(IReadOnlyCollection<ShelfCouponPopupDto> popups)
    {
        // Prevent push repeatedly
        if (_semaphoreSlim.CurrentCount == 0)
        {
            return;
        }

        try
        {
            // The finally block releases this slot on every exit, including exceptions, so later
            // shelf-state messages can run the check again.
            await _semaphoreSlim.WaitAsync();

            // Each entry holds the record type, the coupons to show, the number of times already
            // shown today, and the popup delay; new-coupon entries are queued first, so they are
            // shown first.
            var queue = new Queue<(string coupon, List<CouponItemDataModel> items, int times, int delay)>();

            // New Coupon
            var (enable, times, delay) = await CheckCouponPopupEnableAsync(ShelfCouponPopupType.NewCoupon, popups);
            if (enable)
            {
                var coupons = await _promotionService.Value.GetReceivedCouponAsync(CouponType.Normal, 1);
                // A null or empty result queues nothing for this type.
                if (coupons?.Count > 0)
                {
                    var items = coupons.ProjectedAs<CouponItemDataModel>();
                    queue.Enqueue(("new", items, times, delay));
                }
            }

            // Normal Coupon
            (enable, times, delay) = await CheckCouponPopupEnableAsync(ShelfCouponPopupType.NormalCoupon, popups);
            if (enable)
            {
                var coupons = await _promotionService.Value.GetCouponsAsync(CouponType.NewCoupon, 2);
                if (coupons?.Count > 0)
                {
                    var items = coupons.ProjectedAs<CouponItemDataModel>();
                    queue.Enqueue(("normal", items, times, delay));
                }
            }

            // Show popups until an action is selected
            string action = null;

            // The loop stops at the first popup that returns a non-empty action, so later queued
            // popups are not shown; a popup closed with no action moves on to the next entry.
            while (string.IsNullOrEmpty(action) && queue.TryDequeue(out var item))
            {
                action = await NavigationHelper.ShowPopupAsync<CouponPopup, string>(() => new CouponPopup(item.coupon, item.items, item.delay), p => p.Action);

                // Stores one more showing with the current time; for example, a first showing
                // today saves 1, which the next CheckCouponPopupEnableAsync call compares with
                // ShowTimes.
                await SaveCouponPopupRecordAsync(item.coupon, DateTime.Now, item.times + 1);
            }

            if (!string.IsNullOrEmpty(action))
            {
                // Let popup animation end
                MainThread.BeginInvokeOnMainThread(() => GotoCommand.Execute(action));

                // Clear remaind coupons
                queue.Clear();
            }

            // Popped
            CouponPopped = true;
        }
        catch (Exception ex)
        {
            // The error is tracked and swallowed and CouponPopped stays false, so a later
            // shelf-state message can try again.
            ex.Track();
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    }

    /// <summary>
    /// Keeps one record per user and type: it finds the current user's row or builds a new one,
    /// sets the last time and today's count, inserts when Id is still 0 and updates otherwise, then
    /// commits.
    /// </summary>
    private async Task SaveCouponPopupRecordAsync(string type, DateTime time, int times)
    {
        // Lowercased so the row matches the "new" and "normal" keys that
        // CheckCouponPopupEnableAsync queries.
        type = type.ToLower();

        await _localDataService.Value.RunTruncationAsync(connection =>
        {
            var record = connection.Table<LanvoBex.ShopApp.Repository.CouponPopupRecordEntity>().FirstOrDefault(t => t.UserId == PreferenceService.UserId && t.Type == type);
            if (record == null)
            {
                record = new LanvoBex.ShopApp.Repository.CouponPopupRecordEntity
                {
                    UserId = PreferenceService.UserId,
                    Type = type
                };
            }

            record.LastTime = time;
            record.TimesOfDate = times;

            if (record.Id == 0) connection.Insert(record); else connection.Update(record);

            connection.Commit();
        });
    }

    /// <summary>
    /// Returns (enabled, times already shown today, delay). It is disabled when the type has no
    /// option, when now falls outside StartTime to EndTime, or when today's count has reached
    /// ShowTimes. For example, with ShowTimes 2 and a record from today holding TimesOfDate 1, it
    /// returns (true, 1, Delay); with TimesOfDate 2 it returns (false, 0, 0).
    /// </summary>
    private async Task<Tuple<bool, int, int>> CheckCouponPopupEnableAsync(ShelfCouponPopupType type, IEnumerable<ShelfCouponPopupDto> options)
    {
        var option = options.FirstOrDefault(t => t.Type == type);
        if (option == null)
        {
            return Tuple.Create(false, 0, 0);
        }

        if (option.StartTime > DateTime.Now || option.EndTime < DateTime.Now)
        {
            return Tuple.Create(false, 0, 0);
        }

        // Records are saved under the popup's type, "new" or "normal".
        var queryType = type == ShelfCouponPopupType.NewCoupon ? "new" : "normal";
        var popup = await _localDataService.Value.GetAsync<LanvoBex.ShopApp.Repository.CouponPopupRecordEntity>(t => t.UserId == PreferenceService.UserId && t.Type == queryType);
        if (popup == null)
        {
            return Tuple.Create(true, 0, option.Delay);
        }

        // Is new day
        if (popup.LastTime.Date < DateTime.Today)
        {
            return Tuple.Create(true, 0, option.Delay);
        }

        // Has remain times
        if (popup.TimesOfDate < option.ShowTimes)
        {
            return Tuple.Create(true, popup.TimesOfDate, option.Delay);
        }

        return Tuple.Create(false, 0, 0);
    }

    public Action RefreshAction { get; set; }

    /// <summary>
    /// The check keeps a repeated Initialize from registering the handler twice.
    /// </summary>
    internal void Initialize()
    {
        if (!StrongReferenceMessenger.Default.IsRegistered<ShelfStateChangedMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<ShelfStateChangedMessage>(this, HandleShelfStateChangedMessage);
        }
    }

    /// <summary>
    /// A new command is built on each read; it runs RefreshAction and then clears IsRefreshing,
    /// which ends the refreshing state.
    /// </summary>
    public override ICommand RefreshCommand => new RelayCommand(() =>
    {
        RefreshAction?.Invoke();

        IsRefreshing = false;
    });

    protected override void OnAuthenticationChanged(object recipient, AuthenticationChangedMessage message)
    {
        // Login and logout both let coupons pop again and rerun RefreshAction; logout also clears
        // shared counters, suggestions and the search placeholder on the main thread.
        switch (message.Type)
        {
            case AuthenticationChangedType.Login:
                CouponPopped = false;
                RefreshAction?.Invoke();
                break;
            case AuthenticationChangedType.Logout:
                CouponPopped = false;
                RefreshAction?.Invoke();

                // Clear for re-login user
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    SearchCommonViewModel.Default.Placeholder = "关键字";
                    ProductCommonViewModel.Default.CollectedCount = 0;
                    ProductSuggestionProvider.Default.Items.Clear();
                    CartCommonViewModel.Default.ProductCount = 0;
                    NoticeCommonViewModel.Default.UnreadCount = 0;
                    PromotionCommonViewModel.Default.CouponCount = 0;
                });
                break;
        }
    }

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    public string ShelfState
    {
        get => _shelfState;
        set => SetProperty(ref _shelfState, value);
    }

    /// <summary>
    /// Runs inside Proxy.GuardAsync and sends unauthenticated users to the login page. args is a
    /// JSON object of strings whose "url" value names the target and may carry a query string.
    /// </summary>
    public async Task Navigate(string args) => await Proxy.GuardAsync(async () =>
    {
        if (!IsAuthenticated)
        {
            await this.GotoAsync<LoginPage>();
            return;
        }

        var parameters = JsonConvert.DeserializeObject<Dictionary<string, string>>(args);
        var code = parameters.TryGetValue("url", string.Empty);
        // Splits at the first "?", so the url "Category2?id1=5&id2=7" gives the code "Category2"
        // and adds id1=5 and id2=7 to parameters, overwriting keys with the same name.
        if (!string.IsNullOrWhiteSpace(code) && code.Contains("?", StringComparison.OrdinalIgnoreCase))
        {
            var match = System.Text.RegularExpressions.Regex.Match(code, @"(.*?)\?(.*)");
            code = match.Groups[1].Value;

            var par = System.Web.HttpUtility.ParseQueryString(match.Groups[2].Value);
            foreach (var key in par.AllKeys)
            {
                // Query values with no name, such as "flag" in "?flag", come back under a null key
                // and are skipped.
                if (!string.IsNullOrEmpty(key))
                {
                    parameters[key] = par[key];
                }
            }
        }

        // Codes not listed below do nothing.
        switch (code)
        {
            // 商品详情
            case "Product":
                var id = parameters.TryGetValue("id", string.Empty);
                await RouterHelper.GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object> { { "ParamProductId", Convert.ToInt64(id) } });
                break;

            // 商品分类
            case "Category1":
            case "Category2":
            case "Category3":
                // Switches to tab 1 and presets the three category levels, where a missing or
                // non-numeric id becomes 0; the category view model is refreshed only if it is
                // already initialized.
                MainPage.ChangeTab(1, vm =>
                {
                    if (vm is ProductCategoryViewModel productCategoryViewModel)
                    {
                        var id1 = GetIdFromParameters(parameters, "id1");
                        var id2 = GetIdFromParameters(parameters, "id2");
                        var id3 = GetIdFromParameters(parameters, "id3");

                        productCategoryViewModel.PresetPrimaryId = id1;
                        productCategoryViewModel.PresetSecondaryId = id2;
                        productCategoryViewModel.PresetTertiaryId = id3;

                        if (productCategoryViewModel.Initialized)
                        {
                            productCategoryViewModel.RefreshCommand.Execute(null);
                        }
                    }
                });
                break;

            // 商品分类
            case "HotSale":
            case "Recommend":
            case "NewInsale":
            case "BuyOften":
                MainPage.ChangeTab(1, vm =>
                {
                    if (vm is ProductCategoryViewModel productCategoryViewModel)
                    {
                        productCategoryViewModel.PresetPrimaryId = 0;
                        // Special shelves use the negative secondary ids from GetIdFromCode, so
                        // "HotSale" presets -3 with primary and tertiary set to 0.
                        productCategoryViewModel.PresetSecondaryId = GetIdFromCode(code);
                        productCategoryViewModel.PresetTertiaryId = 0;

                        if (productCategoryViewModel.Initialized)
                        {
                            productCategoryViewModel.RefreshCommand.Execute(null);
                        }
                    }
                });
                break;

            // 领券中心
            case "VoucherCenter":
                GotoCommand.Execute("coupon/receive");
                break;

            // 我的优惠券
            case "MyVouchers":
                GotoCommand.Execute("coupon/my");
                break;

            // 周边超卖
            case "CircumHotSale":
                await RouterHelper.GotoAsync<LanvoBex.ShopApp.Views.Promotion.HotSellingAroundPage>();
                break;

            // 限时秒杀
            case "Miaosha":
                await RouterHelper.GotoAsync<LanvoBex.ShopApp.Views.Promotion.TimeLimitKillPage>();
                break;

            // 618个性化
            case "FullPromotion":
                await RouterHelper.GotoAsync<LanvoBex.ShopApp.Views.Promotion.SpecialPriceAndGiftPage>();
                break;
        }
    });

    /// <summary>
    /// Sends unauthenticated users to login. Otherwise it loads the product named by "id" in the
    /// JSON args and opens ProductBuyPage as a popup, hiding the loading indicator on each path
    /// after it is shown, including an empty id and an exception.
    /// </summary>
    public async Task AddCar(string args)
    {
        if (!IsAuthenticated)
        {
            await this.GotoAsync<LoginPage>();
            return;
        }

        try
        {
            UserDialogs.Instance.ShowLoading("请稍候...");

            var parameters = JsonConvert.DeserializeObject<Dictionary<string, string>>(args);
            var id = parameters.TryGetValue("id", string.Empty);
            var name = parameters.TryGetValue("name", string.Empty);
            var src = parameters.TryGetValue("src", string.Empty);
            if (string.IsNullOrWhiteSpace(id))
            {
                UserDialogs.Instance.HideLoading();
                return;
            }

            var product = await _productService.Value.GetProductDetailAsync(Convert.ToInt64(id));
            UserDialogs.Instance.HideLoading();

            await NavigationHelper.PushPopupAsync(() => new ProductBuyPage(product));
        }
        catch (Exception ex)
        {
            ex.Track();
            UserDialogs.Instance.HideLoading();
        }
    }

    /// <summary>
    /// ShelfState is always updated. Popups are checked after a 500 ms delay, and only when the
    /// message carries popups and CouponPopped is still false.
    /// </summary>
    private async void HandleShelfStateChangedMessage(object recipient, ShelfStateChangedMessage message)
    {
        ShelfState = message.State;

        if (message.Popups?.Count > 0 && !CouponPopped)
        {
            await Task.Delay(500).ContinueWith(async _ => { await CheckCouponAsync(message.Popups); });
        }
    }

    /// <summary>
    /// Returns 0 for a missing, empty or non-numeric value, so "abc" gives 0 and "12" gives 12.
    /// </summary>
    internal static long GetIdFromParameters(IDictionary<string, string> parameters, string name)
    {
        var str = parameters.TryGetValue(name, string.Empty);
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }

        if (!long.TryParse(str, out var id))
        {
            return 0;
        }

        return id;
    }

    /// <summary>
    /// Maps the special shelf codes to fixed negative ids; any other code gives 0.
    /// </summary>
    internal static long GetIdFromCode(string code) => code switch
    {
        "Recommend" => -1,
        "NewInsale" => -2,
        "HotSale" => -3,
        "BuyOften" => -4,
        _ => 0
    };
}
