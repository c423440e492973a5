/*
 * Shows a coupon popup whose view model, taken from the binding context, receives the coupon type,
 * button label and items. Closing always goes through one cancellation token, which is cancelled
 * either by the timer started in the constructor or by the close button through the view model's
 * CloseAction. The token's registered callback then pops the popup. Dispose releases the view
 * model and the token source.
 */
using System.Collections.Specialized;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.Graphics;
using Mopups.Services;

namespace LanvoBex.ShopApp.Views;

public partial class CouponPopup : IDisposable
{
    public static readonly BindableProperty BackgroundImageProperty = BindableProperty.Create(nameof(BackgroundImage), typeof(ImageSource), typeof(CouponPopup));

    public static readonly BindableProperty ButtonTextProperty =
        BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(CouponPopup));

    private readonly CouponPopupViewModel _viewmodel;
    private readonly CancellationTokenSource _cancellationToken;

    public CouponPopup(string type, IEnumerable<CouponItemDataModel> items, int popupDelay)
    {
        InitializeComponent();

        _viewmodel = (CouponPopupViewModel)BindingContext;
        _viewmodel.CouponType = type;
        // Any type other than "new" or "normal" gives an empty button label.
        ButtonText = type switch
        {
            "new" => "立即使用",
            "normal" => "查看优惠券",
            _ => string.Empty
        };
        _viewmodel.Items.AddRange(items, NotifyCollectionChangedAction.Add);

        _viewmodel.AssignCallback();

        _cancellationToken = new CancellationTokenSource();

        var token = _cancellationToken.Token;

        // A token is cancelled only once, so the timer and the close button together pop the popup
        // at most one time.
        token.Register(() =>
        {

            try
            {
                // The returned task is discarded, so the catch only sees exceptions thrown before
                // PopAsync returns its task.
                _ = MopupService.Instance.PopAsync(true);
            }
            catch
            {
                // ignored
            }
        });

        // With a popupDelay of 5, the popup closes itself after five seconds unless it was closed
        // earlier.
        _cancellationToken.CancelAfter(TimeSpan.FromSeconds(popupDelay));

        _viewmodel.CloseAction = () => _cancellationToken.Cancel(false);
    }

    public string Action => _viewmodel.CallbackAction;

    public ImageSource BackgroundImage
    {
        get => (ImageSource)GetValue(BackgroundImageProperty);
        set => SetValue(BackgroundImageProperty, value);
    }

    public string ButtonText
    {
        get => (string)GetValue(ButtonTextProperty);
        set => SetValue(ButtonTextProperty, value);
    }

    private void HandleCloseButtonClicked(object sender, EventArgs e)
    {
        _viewmodel.CloseAction?.Invoke();
    }

    public void Dispose()
    {
        _viewmodel?.Dispose();
        _cancellationToken?.Dispose();
    }
}
