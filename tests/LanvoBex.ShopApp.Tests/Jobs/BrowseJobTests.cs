/*
 * Checks the product list's sort and stock filter against an order computed from the server store,
 * and checks the closed-mall notice shown after a sign-in. The list order is read from the Blazor
 * view's rendered HTML. The mall state is switched directly on the store, which is shared with the
 * other tests in the collection.
 */
using System.Net;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;
using Microsoft.AspNetCore.Components.WebView.Maui;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs: sort and stock filter of the product list, and the closed-mall notice after a login.</summary>
[Collection(JobsCollection.Name)]
public class BrowseJobTests(AppFixture app)
{
    [Fact]
    public async Task The_product_list_shows_the_server_order_of_the_chosen_sort_and_stock_filter()
    {
        await app.SignInAsync();
        await app.Ui(() => RouterHelper.GotoAsync<ProductListPage>());
        var page = Assert.IsType<ProductListPage>(app.Current);
        var filter = Assert.IsType<ProductListViewModel>(page.BindingContext).FilterModel;
        // Keeps the store's products whose names appear in the decoded HTML, ordered by where each
        // name first appears.
        string[] Shown()
        {
            var html = WebUtility.HtmlDecode(page.GetVisualTreeDescendants().OfType<BlazorWebView>().Single().Html);
            return app.Store.Products.Where(p => html.Contains(p.Name)).OrderBy(p => html.IndexOf(p.Name)).Select(p => p.Name).ToArray();
        }
        async Task Expect(Func<LanvoBex.ShopServer.ProductRecord, decimal> key, bool ascending, bool inStock, string what)
        {
            var products = app.Store.Products.Where(p => !inStock || p.Stock > 0);
            // Ties are broken by ascending id, so equal keys still give one expected order. For
            // example, two products with the same price are listed lowest id first.
            var expected = (ascending ? products.OrderBy(key) : products.OrderByDescending(key)).ThenBy(p => p.Id).Select(p => p.Name).ToArray();
            await app.Until(() => Shown().SequenceEqual(expected), what);
        }

        // At least one product is out of stock, so turning on the filter must change the list.
        Assert.Contains(app.Store.Products, p => p.Stock == 0);
        await Expect(p => p.Sales, false, false, "best sellers first");
        // The first price choice sorts dearest first, and choosing price again flips the order to
        // cheapest first.
        await app.Do(() => filter.ChangeSortCommand.Execute("price"));
        await Expect(p => p.MinUnit.Price, false, false, "dearest first");
        await app.Do(() => filter.ChangeSortCommand.Execute("price"));
        await Expect(p => p.MinUnit.Price, true, false, "cheapest first");
        await app.Do(() => filter.ToggleStockFilterCommand.Execute(null));
        await Expect(p => p.MinUnit.Price, true, true, "cheapest in stock first");
        // Switching back to sales keeps the stock filter on.
        await app.Do(() => filter.ChangeSortCommand.Execute("sales"));
        await Expect(p => p.Sales, false, true, "best sellers in stock first");
        await app.Ui(() => Shell.Current.GoToAsync(".."));
    }

    [Fact]
    public async Task A_login_while_the_mall_is_closed_shows_the_notice_until_it_opens_or_the_user_leaves()
    {
        // Returns null when there is no modal page or when the top modal is some other page.
        MallClosedModal Notice() => app.Window.Navigation.ModalStack.LastOrDefault() as MallClosedModal;
        try
        {
            PreferenceService.Logout();
            app.Store.MallOpen = false;
            await app.SignInAsync();
            await app.Until(() => Notice() != null, "closed-mall notice");
            // The notice's single image button closes it and signs the user out.
            await app.Do(() => Notice().GetVisualTreeDescendants().OfType<ImageButton>().Single().SendClicked());
            await app.Until(() => Notice() == null, "notice left");
            Assert.False(PreferenceService.IsAuthenticated);

            await app.SignInAsync();
            await app.Until(() => Notice() != null, "closed-mall notice again");
            // The mall is opened on the store before the refresh, so the refresh closes the notice
            // and keeps the sign-in.
            app.Store.MallOpen = true;
            await app.Do(() => Notice().GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == "点击刷新").SendClicked());
            await app.Until(() => Notice() == null, "notice gone once the mall opens");
            Assert.True(PreferenceService.IsAuthenticated);
        }
        finally
        {
            // Reopens the mall even if an assertion failed, so the collection's other tests do not
            // run against a closed mall.
            app.Store.MallOpen = true;
        }
    }
}
