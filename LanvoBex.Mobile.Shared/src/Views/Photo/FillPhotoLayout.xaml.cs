/*
 * Shows a photo given by a bindable path, with a delete action whose visibility is also bindable;
 * when the delete handler runs, it raises DeleteClicked with the view's BindingContext as payload,
 * so a parent can tell which item to remove.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.Mobile.Shared.Views.Photo;

public partial class FillPhotoLayout : ContentView
{
    public FillPhotoLayout()
    {
        InitializeComponent();
    }

    public event EventHandler<Microsoft.Maui.Controls.Internals.EventArg<object>> DeleteClicked;

    public static readonly BindableProperty PhotoPathProperty = BindableProperty.Create(nameof(PhotoPath), typeof(string), typeof(FillPhotoLayout));

    public static readonly BindableProperty IsDeletePhotoVisibleProperty = BindableProperty.Create(nameof(IsDeletePhotoVisible), typeof(bool), typeof(FillPhotoLayout));
    public string PhotoPath
    {
        get { return (string)GetValue(PhotoPathProperty); }
        set { SetValue(PhotoPathProperty, value); }
    }

    public bool IsDeletePhotoVisible
    {
        get { return (bool)GetValue(IsDeletePhotoVisibleProperty); }
        set { SetValue(IsDeletePhotoVisibleProperty, value); }
    }


    private void DeletePhotoClicked(object sender, EventArgs e)
    {
        // Subscribers get the BindingContext, not PhotoPath, as payload; it is null when no
        // context is set.
        DeleteClicked?.Invoke(this, new Microsoft.Maui.Controls.Internals.EventArg<object>(BindingContext));
    }

}
