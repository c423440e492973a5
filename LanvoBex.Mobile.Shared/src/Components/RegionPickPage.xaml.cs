/*
 * A region picker page built on DataPickPage. The constructor takes its view model from the XAML
 * binding context and wires its select callback, so a picked region is passed on through
 * OnSelected. The list is bound only while the page is visible, and loading the page asks the view
 * model for the current location.
 */
using LanvoBex.Mobile.Framework.Control;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;

namespace LanvoBex.Mobile.Shared.Components;

public partial class RegionPickPage : DataPickPage
{
    public static readonly BindableProperty AccentColorProperty = BindableProperty.Create(
        nameof(AccentColor), typeof(Color), typeof(RegionPickPage), Color.FromRgb(255, 255, 255)
        );


    readonly RegionPickViewModel _viewmodel;

    public RegionPickPage()
    {
        InitializeComponent();
        // The cast needs InitializeComponent to have set the binding context to a
        // RegionPickViewModel, or it throws.
        _viewmodel = (RegionPickViewModel)BindingContext;
        _viewmodel.ClearCallback = OnCleared;
        _viewmodel.SelectCallback = OnItemSelected;
        _viewmodel.ShowSubmitButton = false;
    }

    protected override DataPickViewModel Viewmodel => _viewmodel;

    public Color AccentColor
    {
        get => (Color)GetValue(AccentColorProperty);
        set => SetValue(AccentColorProperty, value);
    }

    async void OnPageLoaded(object sender, EventArgs e)
    {
        await _viewmodel.GetCurrentLocationAsync();
    }


    protected override void OnAppearing()
    {
        CollectionView.ItemsSource = _viewmodel.Items;
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        // OnAppearing attaches the items again when the page returns.
        CollectionView.ItemsSource = null;
        base.OnDisappearing();
    }

    
    void OnItemSelected(RegionPickItemModel? data)
    {
        // A null selection is still reported, as an empty result with id 0 and level 0.
        if (data is null)
        {
            OnSelected(new(0, string.Empty, string.Empty, new Dictionary<string, object>
            {
                ["FullPath"] = string.Empty,
                ["FullName"] = string.Empty,
                ["Level"] = 0,
            }));
            return;
        }

        OnSelected(new(data.Id, data.Name, data.Code, new Dictionary<string, object>
        {
            ["FullPath"] = data.FullPath,
            ["FullName"] = data.FullName,
            ["Level"] = data.Level,
        }));
    }
}
