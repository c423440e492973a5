using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views;

public partial class HomePage : ContentView, IBottomTabItem
{
    public HomePage()
    {
        InitializeComponent();

        webView.Source = new ExtUrlWebViewSource
        {
            Url = "localx://shelf"
        };

        // The cast expects InitializeComponent to have set a HomeViewModel as BindingContext; any
        // other type throws here.
        var viewmodel = (HomeViewModel)BindingContext;
        viewmodel.RefreshAction = () => webView.Reload();
        // Unloading releases the bridge to the view model; loading again binds a new one.
        var plugin = HybridPlugin.Bind(viewmodel, webView.WebView);
        Loaded += (sender, args) =>
        {
            // The first load keeps the constructor's binding; only a cleared plugin is rebound.
            plugin ??= HybridPlugin.Bind(viewmodel, webView.WebView);
            // Runs on every load, including reloads.
            viewmodel.Initialize();
        };
        Unloaded += (s, e) =>
        {
            plugin?.Dispose();
            plugin = null;
        };
    }

    public void OnSelected()
    {
        
    }
}
