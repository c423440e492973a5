/*
 * Registers a recipient for TMessage only if it is not already registered, and ignores a null
 * messenger, so repeated calls leave one registration.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace LanvoBex.ShopApp;

public static class MessengerExtensions
{
    public static void SafeRegister<TMessage>(this IMessenger messenger, object recipient, MessageHandler<object, TMessage> handler) where TMessage : class
    {
        if (messenger is null)
            return;

        if (messenger.IsRegistered<TMessage>(recipient))
            return;

        messenger.Register(recipient, handler);
    }
}
