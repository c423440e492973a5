/*
 * Hosts the shopping cart view. It fills the item template selector, initializes the view model
 * once on first load and keeps the Blazor page that a messenger reports. The constructor reads the
 * view model from the binding context set in XAML and subscribes for the page's initialization
 * message. A back request disposes that page, unregisters the view model from the messenger, and
 * then raises BackClicked.
 */
using System;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Maui;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Templates;

namespace LanvoBex.ShopApp.Views
{
    public partial class ShoppingCartPage : ContentView, IBottomTabItem
    {
        private readonly ShoppingCartViewModel _viewmodel;

        public static readonly BindableProperty IsBackVisibleProperty = 
                                               BindableProperty.Create(
                                                   nameof(IsBackVisible),
                                                   typeof(bool),
                                                   typeof(ShoppingCartPage),
                                                   false,
                                                   BindingMode.OneWay,
                                                   null);

        public bool IsBackVisible
        {
            get { return (bool)GetValue(IsBackVisibleProperty); }
            set { SetValue(IsBackVisibleProperty, value); }
        }

        public event EventHandler<EventArgs> BackClicked;
        public void SendGobackRequest()
        {
            OnBackClicked(this, EventArgs.Empty);
        }

        private bool Initialized { get; set; }
        private ShoppingCartView BlazorPage { get; set; }

        public ShoppingCartPage()
        {
            InitializeComponent();
            
            // This must run after InitializeComponent, which sets the binding context from XAML; a
            // context of another type makes this cast throw.
            _viewmodel = (ShoppingCartViewModel) BindingContext;
            var productItemTemplate = (ProductItemTemplateSelector)Resources["ProductItemTemplate"];
            productItemTemplate.Multiple = CreateProductItemTemplate();
            productItemTemplate.Single = new DataTemplate(new SingleItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            this.Loaded += OnLoaded;

            StrongReferenceMessenger.Default.Register<
                BlazorPageInitializedMessage<ShoppingCartView>>(
                    this,OnBlazorPageInitialized);
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            // Loaded can fire again when the view is re-attached. The flag is set only inside the
            // view model's callback, so a second load before that callback runs calls Initialize
            // again.
            if (Initialized)
                return;

            _viewmodel.Initialize(() => Initialized=true);
        }

        private void OnBackClicked(object sender, EventArgs e)
        {
            // BlazorPage stays null until the initialization message arrives, so the dispose is
            // skipped if back is pressed earlier.
            BlazorPage?.Dispose();
            StrongReferenceMessenger.Default.UnregisterAll(_viewmodel);
            BackClicked?.Invoke(this,e);                                    
        }

        public void OnSelected() {}

        private void OnBlazorPageInitialized(
            object recipient,
            BlazorPageInitializedMessage<ShoppingCartView> message) 
        {
            // Unregistering here means only the first page that is announced is kept.
            StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<ShoppingCartView>>(this);
            BlazorPage = message.Page;
        }

        // ---------------- Blazor Interop ---------------

        private void HandleBlazorWebViewInitialized(
            object sender, 
            BlazorWebViewInitializedEventArgs args)
        { }

    }
}
