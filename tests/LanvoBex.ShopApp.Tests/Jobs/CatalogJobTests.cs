/*
 * Drives the signed-in app, through the shared AppFixture, along browsing paths against the
 * fixture's shop server, and checks each result in three places: view-model state, the HTML the
 * Blazor views last rendered, and the server's ShopStore. Each test signs in first (SignInAsync
 * returns at once when already authenticated), acts on the main thread through Ui, Do, Run or a
 * simulated click, tap or scan, and then polls with Until, because loads finish asynchronously.
 * All tests share one app and one store, so orders, favorites and the shell's position left by one
 * test carry into the next; that is why some tests pop what they opened before returning.
 */
using LanvoBex.Mobile.Framework.Control;
using System.Reactive.Linq;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Common;
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Common;
using LanvoBex.ShopApp.Views.Promotion;
using Mopups.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Browsing jobs: the home shelf, categories, keyword search, detail, favorites, flash sale, special price and
/// full gift, recommended.</summary>
[Collection(JobsCollection.Name)]
public class CatalogJobTests(AppFixture app)
{

    /// <summary>A shelf link to a third-level category, a tap on another primary category, then the 我常买 tab.</summary>
    [Fact]
    public async Task The_category_tab_lists_the_products_of_the_chosen_category_levels()
    {
        await app.SignInAsync();
        var category = app.Tab<ProductCategoryViewModel>();
        // Navigate takes the same JSON a shelf link sends; its url names the ids of all three
        // category levels to select.
        await app.Ui(() => app.Tab<HomeViewModel>().Navigate("{\"url\":\"Category3?id1=10&id2=11&id3=112\"}"));
        var page = await AccountJobTests.TabPageAsync<ProductCategoryPage>(app);
        // The tab applies the link asynchronously, so this waits until both the primary (10) and
        // the secondary (11) selections have landed.
        await app.Until(() => category.PrimaryCategories.SingleOrDefault(c => c.IsSelected)?.Id == 10
                              && category.SecondaryCategories.Any(c => c.IsSelected && c.Id == 11), "category levels");
        // The product check comes after the selection check so that a stale list cannot pass it;
        // the negative check shows products outside the chosen level are left out.
        await app.Until(() => AppFixture.Html(page).Contains("高筋面粉 2.5kg"), "third-level products");
        Assert.DoesNotContain("五常大米", AppFixture.Html(page));

        // Run awaits the async command as a tap on the category would, passing the category object
        // itself as the parameter.
        await app.Run(category.SelectPrimaryCategoryCommand, category.PrimaryCategories.Single(c => c.Id == 20));
        // The secondary row and the product list must both have changed before going on, since
        // either alone could still belong to category 10.
        await app.Until(() => category.SecondaryCategories.Any(c => c.Name == "饮用水") && AppFixture.Html(page).Contains("矿泉水 550ml"), "drinks");
        // The earlier category's product must be gone, so the list was replaced rather than added
        // to.
        Assert.DoesNotContain("高筋面粉", AppFixture.Html(page));

        // 我常买 under 全类商品 lists what the shop has ordered; another page's list search does not reach it.
        await app.Get<IOrderService>().SubmitOrderObservable(new() { AddressId = 4001, DeliveryType = "SongHuo", PayType = PayMethod.Online, Details = [new() { ShopProductId = 2004, ShopProductUnitId = 20041, Qty = 1 }] });
        // Primary id 0 brings up the pseudo-tabs; the order submitted just above gives the shop
        // something to list under Frequently.
        await app.Run(category.SelectPrimaryCategoryCommand, category.PrimaryCategories.Single(c => c.Id == 0));
        await app.Until(() => category.SecondaryCategories.Any(c => c.Code == "Frequently"), "pseudo-tabs");
        // Executed directly inside Do rather than through Run, so nothing here awaits the
        // command's work; the Until below waits for its result instead.
        await app.Do(() => category.SelectSecondaryCategoryCommand.Execute(category.SecondaryCategories.Single(c => c.Code == "Frequently")));
        // The ordered flour must show while a product that was never ordered must not, which tells
        // the frequently bought list apart from the full one.
        await app.Until(() => AppFixture.Html(page).Contains("高筋面粉") && !AppFixture.Html(page).Contains("东北珍珠米"), "frequently bought");
        // Another page's list is opened and loaded so its search has a chance to reach this tab's
        // list.
        await app.Ui(() => RouterHelper.GotoAsync<ProductListPage>());
        await app.Until(() => app.Current is ProductListPage && AppFixture.Html(app.Current).Contains("东北珍珠米"), "full product list");
        // The fixed wait gives any leak into the category page time to render before the negative
        // check.
        await Task.Delay(500);
        Assert.DoesNotContain("东北珍珠米", AppFixture.Html(page));
        // Navigates back so the next test starts from the main page again.
        await app.Ui(() => Shell.Current.GoToAsync(".."));
    }

    /// <summary>A list card's 选规格 opens the buy pop-up with the units as the detail gives them (瓶, then 箱/24瓶);
    /// a box counts its 24 bottles against the stock.</summary>
    [Fact]
    public async Task A_list_cards_buy_pop_up_shows_the_smallest_unit_first_and_counts_a_box_in_bottles()
    {
        await app.SignInAsync();
        var category = app.Tab<ProductCategoryViewModel>();
        var page = await AccountJobTests.TabPageAsync<ProductCategoryPage>(app);
        await app.Until(() => category.PrimaryCategories.Any(c => c.Id == 20), "categories");
        await app.Run(category.SelectPrimaryCategoryCommand, category.PrimaryCategories.Single(c => c.Id == 20));
        // The oil product must be absent so that the first onclick button in the HTML belongs to
        // the water card and not to another product.
        await app.Until(() => AppFixture.Html(page).Contains("箱/24瓶") && !AppFixture.Html(page).Contains("金龙鱼"), "water card");
        // Index 0 is the first element named button with an onclick handler, in document order
        // across the view's components.
        await AppFixture.Click(page, "button", 0);
        await app.Until(() => MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Any(), "buy pop-up");
        var buy = (ProductBuyViewModel)MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Single().BindingContext;
        // Units must come in the order the detail gives them, the single bottle before the box of
        // 24.
        await app.Until(() => buy.Model.Units.Select(u => u.Description).SequenceEqual(["瓶", "箱/24瓶"]), "units, smallest first");
        // The most boxes allowed is the stock, counted in bottles, divided by 24 and rounded up;
        // for example a stock of 100 gives Ceiling(4.17) = 5 boxes.
        var boxes = Math.Ceiling(app.Store.Products.Single(p => p.Id == 2003).Stock / 24);
        // Fifty increments on the box unit are meant to go past that cap, so the quantity must
        // stop at it.
        await app.Do(() => Enumerable.Range(0, 50).ToList().ForEach(_ => buy.IncreaseQuantityCommand.Execute(buy.Model.Units[1])));
        // TotalMinUnitQuantity counts in bottles, so 5 boxes must read as 5 × 24 = 120.
        Assert.Equal((boxes, boxes * 24), ((decimal)buy.Model.Units[1].Quantity, buy.Model.TotalMinUnitQuantity));
        // Closes the pop-up so it does not stay on the popup stack for later tests.
        await app.Ui(() => MopupService.Instance.PopAsync());
    }

    /// <summary>The search page offers the hot words; picking one lists the products matching it.</summary>
    [Fact]
    public async Task A_hot_word_picked_on_the_search_page_lists_the_matching_products()
    {
        await app.SignInAsync();
        // The shared SearchCommonViewModel's command navigates to the search page, which the next
        // line asserts.
        await app.Run(SearchCommonViewModel.Default.SearchCommand);
        var page = Assert.IsType<SearchPage>(app.Current);
        var search = Assert.IsType<SearchViewModel>(page.BindingContext);
        // Hot words load after the page opens, so this waits for the one to pick.
        await app.Until(() => search.HotsColloction.Any(h => h.KeyWords == "花生油"), "hot words");
        // SelectCommand receives the hot-word item itself as its parameter, as the tapped item
        // would pass it.
        await app.Ui(() => { var hot = search.HotsColloction.First(h => h.KeyWords == "花生油"); hot.SelectCommand.Execute(hot); return Task.CompletedTask; });
        // IsShowSearchResult switches the page from the hot words to the results; the matching
        // product must then be rendered.
        await app.Until(() => search.IsShowSearchResult && AppFixture.Html(page).Contains("金龙鱼花生油 5L"), "search results");
        Assert.DoesNotContain("五常大米", AppFixture.Html(page));
    }

    /// <summary>The recommended list is the best sellers; one collected shows so in its detail and among the favorites until removed there.</summary>
    [Fact]
    public async Task A_recommended_product_collected_is_a_favorite_until_removed()
    {
        await app.SignInAsync();
        var suggestions = ProductSuggestionProvider.Default;
        await app.Run(suggestions.RefreshCommand);
        // The expected first suggestion is worked out from the store's sales figures, not
        // hard-coded.
        var best = app.Store.Products.MaxBy(p => p.Sales).Id;
        ProductItemDataModel item = null;
        // The assignment inside the predicate keeps the last item read, so the checks below use
        // the same object the wait saw.
        await app.Until(() => (item = suggestions.Items.FirstOrDefault())?.Id == best, "recommended products, best seller first");
        // The product must start uncollected; no other test in the collection collects it before
        // this point.
        Assert.False(item.IsCollected);
        await app.Run(item.CollectCommand);
        Assert.True(item.IsCollected);
        // The store keeps favorites per user id, so the collect has reached the server for the
        // signed-in user.
        Assert.Contains(item.Id, app.Store.Favorites[PreferenceService.UserId]);
        await app.Run(item.GotoDetailCommand);
        var detail = Assert.IsType<ProductDetailPage>(app.Current);
        // The detail page must render both the product's name and its collected mark.
        await app.Until(() => AppFixture.Html(detail).Contains(item.Name) && AppFixture.Html(detail).Contains("已收藏"), "product detail, collected");

        await app.Ui(() => RouterHelper.GotoAsync<ProductFavoritePage>());
        var favorites = Assert.IsType<ProductFavoriteViewModel>(app.Current.BindingContext);
        await app.Until(() => favorites.Items.Any(p => p.Id == item.Id), "favorites");
        // The remove command takes the favorite item as its parameter, as the row's button would
        // pass it.
        await app.Run(favorites.RemoveCommand, favorites.Items.Single(p => p.Id == item.Id));
        // Both the page's list and the server's store must drop the product.
        Assert.DoesNotContain(favorites.Items, p => p.Id == item.Id);
        Assert.DoesNotContain(item.Id, app.Store.Favorites[PreferenceService.UserId]);
    }

    /// <summary>The shelf page's request answers the skeleton with its images filled in; its links, tapped
    /// through the page's bridge, open the product and list the flash-sale (whose row's 马上抢 opens the buy pop-up), special
    /// price and full gift products.</summary>
    [Fact]
    public async Task The_shelf_answers_its_skeleton_and_its_links_open_the_product_and_the_promotions()
    {
        await app.SignInAsync();
        var home = app.Tab<HomeViewModel>();
        // Setting the state to "Error" first means the wait below can only pass once the request
        // posted next sets it back to "Normal".
        await app.Do(() => home.ShelfState = "Error");
        // The body the shelf page posts to the local server: the server path to call and the HTTP
        // method.
        const string ask = "{\"Url\":\"/shop/api/shop/shelf\",\"Methods\":\"get\"}";
        // PostLocalAsync returns the reply and the Access-Control-Allow-Origin header the local
        // server sent with it.
        var (skeleton, readableBy) = await app.PostLocalAsync("request", ask);
        var shelf = JObject.Parse(skeleton);
        await app.Until(() => home.ShelfState == "Normal", "shelf shown");
        // The app's own page may read the reply; a page of any other origin may not.
        Assert.Equal("null", readableBy);
        // Posted from another origin, the header still names only "null", so a page from that
        // origin cannot read the reply.
        Assert.Equal("null", (await app.PostLocalAsync("request", ask, "https://shop.example")).ReadableBy);
        // Links are keyed by their Url string; ToDictionary fails if two shelf items share one.
        var links = shelf["Sections"].SelectMany(s => s["Items"]).ToDictionary(i => (string)i["Url"]);
        // The image path is rewritten to an absolute URL on the fixture's server, on whatever port
        // it was given.
        Assert.Matches(@"^http://127\.0\.0\.1:\d+/files/products/2001\.jpg$", (string)links["Product?id=2001"]["Image"]);
        var web = (await AccountJobTests.TabPageAsync<HomePage>(app)).FindByName<WebContentEntrance>("webView").WebView;
        // Tap builds the message the page's bridge sends: native:Navigate with the link's url as
        // compact JSON, plus the callback name, handed to the web view's native event handler.
        Task Tap(string url) => app.Do(() => web.NativeEventHandler(web, new("native:Navigate?" + new JObject { ["url"] = links[url]["Url"] }.ToString(Formatting.None), "shelfCallback")));

        await Tap("Product?id=2001");
        await app.Until(() => app.Current is ProductDetailPage page && AppFixture.Html(page).Contains("五常大米 5kg"), "product detail");
        await Tap("Miaosha");
        await app.Until(() => app.Current is TimeLimitKillPage, "flash sale page");
        var kill = Assert.IsType<TimeLimitKillViewModel>(Assert.IsType<TimeLimitKillPage>(app.Current).BindingContext);
        await app.Until(() => kill.FQTabViewModel.ItemsSource.Any(p => p.Id == 2003), "flash sale products");
        // Unit 20032 of product 2003; Single fails if the flash list holds that product more than
        // once.
        var box = kill.FQTabViewModel.ItemsSource.Single(p => p.Id == 2003).Units.Single(u => u.Id == 20032);
        Assert.Equal((42m, 36m, 1m), (box.OriginalPrice, box.PromotionPrice, box.Factor));
        var strip = app.Current.FindByName<HorizontalStackLayout>("FQTimesLayout");
        // Waits until the strip holds only timer items, which shows the time slots have been
        // built.
        await app.Until(() => strip.Children.Count > 0 && strip.Children.All(v => v is LanvoBex.ShopApp.Views.Promotion.SubViews.TimerItemView), "time strip");
        // The list's row, as the list builds it: the flash price with the box's regular price struck out, the limits, and its 马上抢 opens the buy pop-up.
        View row = null;
        // The row is taken from the ListView's templated items at the product's index, so it is
        // the cell the list built and bound, not a fresh one.
        await app.Do(() => row = ((ViewCell)app.Current.FindByName<ListView>("FQListView").TemplatedItems[kill.FQTabViewModel.ItemsSource.IndexOf(kill.FQTabViewModel.ItemsSource.Single(p => p.Id == 2003))]).View);
        // Texts joins the row's visible labels one per line: flash price, the regular price, the
        // purchase limit and a remaining stock of any size.
        Assert.Matches(@"¥36\.0\n起\n¥42\.0\n起\n限购2件\n仅剩\d+件", AppFixture.Texts(row));
        // SendClicked fires the button's click as a tap would.
        await app.Do(() => AppFixture.Button(row, "马上抢").SendClicked());
        // The pop-up must be the one for this row's product, not any other left on the stack.
        await app.Until(() => MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Any(p => ((ProductBuyViewModel)p.BindingContext).Model.Name == "矿泉水 550ml"), "buy pop-up");
        await app.Ui(() => MopupService.Instance.PopAsync());

        // The full-gift link opens the special price and full gift page, whose two tabs are
        // checked below.
        await Tap("FullPromotion");
        await app.Until(() => app.Current is SpecialPriceAndGiftPage, "promotion page");
        var promo = Assert.IsType<SpecialPriceAndGiftViewModel>(Assert.IsType<SpecialPriceAndGiftPage>(app.Current).BindingContext);
        await app.Until(() => promo.SpecialPriceTabViewModel.ItemsSource.Any(p => p.Id == 2002), "special price products");
        await app.Until(() => promo.GiftTabViewModel.ItemsSource.Any(p => p.Id == 2004), "full gift products");
    }

    /// <summary>An unknown barcode is reported and scanning goes on; a known one opens the product detail with its coupons and promotion.</summary>
    [Fact]
    public async Task A_scanned_barcode_opens_its_product_detail_and_an_unknown_one_is_reported()
    {
        await app.SignInAsync();
        // The scan command shows the scan page modally, so it is read from the window's modal
        // stack rather than the shell.
        await app.Run(SearchCommonViewModel.Default.ScanCodeCommand);
        var scan = Assert.IsType<BarcodeScanPage>(app.Window.Navigation.ModalStack.LastOrDefault());
        var reader = scan.FindByName<CameraBarcodeReaderView>("ReaderView");
        // Feeds a detection event through the reader's interface, as the camera would report one
        // EAN-13 code.
        Task Scan(string code)
        {
            ((ICameraBarcodeReaderView)reader).BarcodesDetected(new BarcodeDetectionEventArgs([new BarcodeResult(code, BarcodeFormat.Ean13)]));
            return Task.CompletedTask;
        }

        await app.Ui(() => Scan("6900000000000"));
        BarcodeScanAlert alert = null;
        // ShownPopup finds the alert among the page's change handlers, where a popup shown over
        // the page keeps itself.
        await app.Until(() => (alert = app.ShownPopup<BarcodeScanAlert>()) != null, "not-found alert");
        // The message must name the scanned code.
        Assert.Equal("抱歉！没有找到条码为6900000000000的商品", alert.Message);
        // The alert has one button; clicking it dismisses the alert, and the reader must start
        // detecting again.
        await app.Ui(() => { alert.Content.GetVisualTreeDescendants().OfType<Button>().Single().SendClicked(); return Task.CompletedTask; });
        await app.Until(() => reader.IsDetecting, "scanning again");

        await app.Ui(() => Scan("6901234500041"));
        // A known code both closes the scan page and opens the detail, so both are waited for
        // together.
        await app.Until(() => app.Current is ProductDetailPage && app.Window.Navigation.ModalStack.Count == 0, "detail page");
        // The detail must show the product with its coupon and promotion sections.
        await app.Until(() => AppFixture.Html(app.Current) is var html && html.Contains("高筋面粉 2.5kg") && html.Contains("领券") && html.Contains("促销"), "product detail with coupons and its full-gift promotion");
    }
}
