/*
 * Base view model that refreshes its authentication-bound properties whenever PreferenceService
 * broadcasts AuthenticationChangedMessage, then calls a virtual hook that subclasses may override.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Messages;

namespace LanvoBex.ShopApp;

public abstract class ViewmodelBase : LanvoBex.Mobile.Framework.ViewmodelBase
{
    protected ViewmodelBase()
    {
        // StrongReferenceMessenger throws on a second registration of the same recipient and
        // message type, hence the guard; it also keeps the view model alive until Dispose
        // unregisters it.
        if (!StrongReferenceMessenger.Default.IsRegistered<AuthenticationChangedMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<AuthenticationChangedMessage>(this, (recipient, message) =>
            {
                // Change notifications are raised before the hook, so an override already sees the
                // updated values.
                OnPropertyChanged(nameof(IsAuthenticated));
                OnPropertyChanged(nameof(AuthenticateState));
                OnAuthenticationChanged(recipient, message);
            });
        }
    }

    protected override void Dispose(bool disposing)
    {
        StrongReferenceMessenger.Default.Unregister<AuthenticationChangedMessage>(this);
        base.Dispose(disposing);
    }

    public virtual bool IsAuthenticated => PreferenceService.IsAuthenticated;

    public virtual string AuthenticateState => IsAuthenticated ? "authenticated" : "anonymous";

    protected virtual void OnAuthenticationChanged(object recipient, AuthenticationChangedMessage message)
    {
    }

    /// <summary>
    /// A null array is ignored; each name is raised in the order given.
    /// </summary>
    protected virtual void RaisePropertyChanged(params string[] propertyNames)
    {
        if (propertyNames is null)
        {
            return;
        }

        foreach (var p in propertyNames)
        {
            OnPropertyChanged(p);
        }
    }
}
