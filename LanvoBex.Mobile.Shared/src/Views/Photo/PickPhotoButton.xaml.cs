/*
 * Code-behind for an add-photo button built on a relative layout. It exposes bindable MaxCount and
 * PhotoCount properties and turns a tap into the AddPhotoClicked event, which carries no data.
 */
using Microsoft.Maui.Controls.Shapes;
using System;

namespace LanvoBex.Mobile.Shared.Views.Photo;

public partial class PickPhotoButton : Microsoft.Maui.Controls.Compatibility.RelativeLayout
{
    public PickPhotoButton()
	{
		InitializeComponent();
	}

    #region Properties

    public static readonly BindableProperty MaxCountProperty =
        BindableProperty.Create(nameof(MaxCount), typeof(int), typeof(PickPhotoButton), null);
    public int MaxCount
    {
        get => (int)GetValue(MaxCountProperty);
        set => SetValue(MaxCountProperty, value);
    }

    public static readonly BindableProperty PhotoCountProperty =
        BindableProperty.Create(nameof(PhotoCount), typeof(int), typeof(PickPhotoButton), null);
    public int PhotoCount
    {
        get => (int)GetValue(PhotoCountProperty);
        set => SetValue(PhotoCountProperty, value);
    }
    #endregion

    #region Events
    public event EventHandler AddPhotoClicked;
    #endregion

    /// <summary>
    /// Tap handler that raises AddPhotoClicked with the button as sender; nothing happens when no
    /// one has subscribed.
    /// </summary>
    private void OnTapped(object sender, TappedEventArgs e)
    {
        AddPhotoClicked?.Invoke(this, EventArgs.Empty);
    }
}
