/*
 * Keeps the user on a terms page until a popup sends an agree message. Loading the page subscribes
 * to that message and opens the popup. Agreeing unsubscribes and runs Agree; refusing exits the
 * app.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Messages;
using Microsoft.Maui.Platform;

namespace LanvoBex.ShopApp.Views.User;
public partial class CheckTermPage
{
    public Action Agree { get; set; }
    public CheckTermPage()
    {
        InitializeComponent();
        this.Loaded += OnLoaded;
    }

    void OnLoaded(object sender, EventArgs e)
    {
        var complete = new TaskCompletionSource();

        StrongReferenceMessenger.Default.Register<AgreeTermMessage>(this, (r, message) =>
        {
            if (message.IsAgree)
            {
                // Unregistering first stops later agree messages from running Agree again and
                // releases the messenger's strong hold on this page.
                StrongReferenceMessenger.Default.UnregisterAll(this);
                Agree?.Invoke();
                complete.TrySetResult();
            }
            else
            {
                Microsoft.Maui.Controls.Application.Current.ExitApp();
            }
        });

        NavigationHelper.PushPopupAsync(new TermPopup());
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true swallows the hardware back press, so the page can't be left without
        // answering.
        return true;
    }
}
