using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Lifecycle;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// LifecycleRegister keeps a message registration for as long as the page is in the state it was
/// registered in: registered while showing, it ends when the page disappears.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class LifecycleTests
{
    sealed record Ping;

    [Fact]
    public async Task A_registration_made_while_the_page_shows_ends_when_it_disappears()
    {
        var host = new FrameworkHost();
        var received = 0;
        var recipient = new object();
        var messenger = new StrongReferenceMessenger();

        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            var page = new ContentPage { Parent = ((Application)host.Application).Windows[0].Page };
            var owner = page.BindLifecycle();
            page.SendAppearing();
            Assert.Equal(PageLifeCycleEvents.Appearing, owner.LifeCycle.CurrentLifeCycleEvents);

            messenger.LifecycleRegister<Ping>(owner, recipient, (_, _) => received++);
            messenger.Send(new Ping());
            page.SendDisappearing();
            messenger.Send(new Ping());

            Assert.Equal(PageLifeCycleEvents.Disappearing, owner.LifeCycle.CurrentLifeCycleEvents);
            Assert.False(messenger.IsRegistered<Ping>(recipient));
        });

        Assert.Equal(1, received);
    }

    /// <summary>A subscription tied to a lifecycle page goes on while the page appears and disappears.</summary>
    [Fact]
    public async Task A_subscription_until_the_page_is_disposed_outlives_appearing_and_disappearing()
    {
        var host = new FrameworkHost();
        var source = new System.Reactive.Subjects.Subject<int>();
        var received = new List<int>();

        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            var page = new LanvoBex.Mobile.Framework.Pages.LifecyclePage { Parent = ((Application)host.Application).Windows[0].Page };
            using var subscription = source.UntilToDispose(page).Subscribe(received.Add);
            page.SendAppearing();
            source.OnNext(1);
            page.SendDisappearing();
            source.OnNext(2);
        });

        Assert.Equal(new[] { 1, 2 }, received);
    }
}
