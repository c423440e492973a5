/*
 * Sets up a picker page whose view model comes from the XAML, passes it the data delegate and page
 * size, and turns its selection into a DataPickResult for OnSelected. The list is bound to the
 * view model's items only while the page is visible.
 */
using CommunityToolkit.Maui.Behaviors;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Graphics;
using System;
using System.Reflection.Metadata;
using LanvoBex.Mobile.Framework;
using Microsoft.Maui.Controls.Shapes;

namespace LanvoBex.Mobile.Shared.Components;

public partial class GenericPickPage : DataPickPage
{
    private readonly GenericPickViewModel _viewmodel;

    public GenericPickPage(GenericPickDataDelegate @delegate, int pageSize = 50)
    {
        InitializeComponent();

        // InitializeComponent must run first, because the view model is read from the
        // BindingContext that the XAML sets.
        _viewmodel = (GenericPickViewModel)BindingContext;
        _viewmodel.Delegate = @delegate;
        _viewmodel.PageSize = pageSize;

        _viewmodel.ClearCallback = OnCleared;
        _viewmodel.SelectCallback = (data =>
        {
            // A null selection becomes an empty result with Id 0 and empty strings, so OnSelected
            // still gets called.
            if (data is null)
            {
                OnSelected(new DataPickResult(0, string.Empty, string.Empty, new()));
                return;
            }

            OnSelected(new DataPickResult(data.Id, data.Name, data.Code, data.Properties));
        });
    }

    /// <summary>
    /// Passing true sets the page size to int.MaxValue, so all data loads in one page; false keeps
    /// the default of 50.
    /// </summary>
    public GenericPickPage(GenericPickDataDelegate @delegate, bool loadAllDataAtOnce)
        : this(@delegate, loadAllDataAtOnce ? int.MaxValue : 50)
    {
    }

    protected override DataPickViewModel Viewmodel => _viewmodel;

    protected override void OnDisappearing()
    {
        // The list is detached while the page is hidden, and OnAppearing binds it again.
        CollectionView.ItemsSource = null;
        base.OnDisappearing();
    }

    protected override void OnAppearing()
    {
        CollectionView.ItemsSource = _viewmodel.Items;
        base.OnAppearing();
    }

    public static readonly BindableProperty AccentColorProperty = BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(RegionPickPage), Colors.Black);
    public Color AccentColor
    {
        get => (Color)GetValue(AccentColorProperty);
        set => SetValue(AccentColorProperty, value);
    }

    private void OnItemSelected(GenericPickItemModel data)
    {
        // This maps a null item to the same empty result as the select callback.
        if (data is null)
        {
            OnSelected(new DataPickResult(0, string.Empty, string.Empty, new()));
            return;
        }

        OnSelected(new DataPickResult(data.Id, data.Name, data.Code, data.Properties));
    }
}
