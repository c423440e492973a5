using CommunityToolkit.Mvvm.Messaging;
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
}
