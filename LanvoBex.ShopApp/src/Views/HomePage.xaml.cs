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

        // The XAML creates the HomeViewModel BindingContext inside InitializeComponent, so this
        // cast must come after that call.
        var viewmodel = (HomeViewModel)BindingContext;
        viewmodel.RefreshAction = () => webView.Reload();
        var plugin = HybridPlugin.Bind(viewmodel, webView.WebView);
        var pluginDisposed = false;
        Loaded += (sender, args) =>
        {
            if (pluginDisposed)
            {
                plugin = HybridPlugin.Bind(viewmodel, webView.WebView);
                pluginDisposed = false;
            }
            viewmodel.Initialize();
        };
        Unloaded += (s, e) =>
        {
            plugin.Dispose();
            pluginDisposed = true;
        };
    }

    public void OnSelected()
    {
        
    }
}
