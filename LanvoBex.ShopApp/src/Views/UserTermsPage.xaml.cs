/*
 * Shows a bundled terms document chosen by the shell query's "type" value, passing its asset path
 * to the view model's Source and covering loading with a progress dialog that the loaded event
 * hides, alerting when loading fails.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[StatusBarBehavior("#fff", StatusBarStyle.DarkContent)]
[ShellRoute("terms")]
public partial class UserTermsPage : ContentPage, IQueryAttributable
{
    private readonly UserTermsViewModel _viewmodel;

    public UserTermsPage()
    {
        InitializeComponent();
        // The cast relies on InitializeComponent having set BindingContext to a
        // UserTermsViewModel; any other type throws here.
        _viewmodel = (UserTermsViewModel)BindingContext;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query is null)
            return;

        if (!query.TryGetValue("type", out var type))
            return;

        // Only the two known values change Title; other values keep the current title but still
        // set Source.
        switch (type as string)
        {
            case "agreement":
                Title = "用户协议";
                break;
            case "privacy":
                Title = "隐私政策";
                break;
        }

        _viewmodel.Source = $"file:///android_asset/files/{type}.html";
    }

    private void OnDocumentLoaded(object sender, PdfDocumentLoadedEventArgs e)
    {
        // Hidden before checking Status so the dialog closes on failure too.
        Acr.UserDialogs.UserDialogs.Instance.HideLoading();
        if (e.Status == PdfDocumentLoadStatus.Failure)
        {
            Acr.UserDialogs.UserDialogs.Instance.Alert("文档加载失败...");
        }
    }
    private void OnDocumentStarted(object sender, EventArgs e)
    {
        Acr.UserDialogs.UserDialogs.Instance.ShowLoading("加载中，请稍候...");
    }
}
