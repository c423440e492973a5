/*
 * Ties subscriptions and messenger registrations to a page's lifecycle. BindLifecycle wraps a page
 * in an owner that raises LifecycleEventChanged for each stage. The LifeObserveOn and
 * LifecycleRegister overloads all pick an unbind stage the same way, from the owner's current
 * stage and an optional requested stage, with GetUnbindEvent supplying the default.
 * LifecycleRegister registers a messenger handler and unregisters it once an event at or past that
 * stage arrives.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using CommunityToolkit.Mvvm.Messaging;

namespace LanvoBex.Mobile.Framework.Lifecycle
{
    public static class LifecycleExtensions
    {
        /// <summary>
        /// Each call creates a new wrapper that subscribes to the page's events, so calling it
        /// twice gives two independent owners.
        /// </summary>
        public static IPageLifecycleOwner BindLifecycle(this Page page)
        {
            return new PageLifeCycleOwnerWrapper(page);
        }

        public static void LifeObserveOn(this Action source, IPageLifecycleOwner lifecycleOwner, Action target)
        {
            LifeObserveOn(source, lifecycleOwner, lifecycleOwner.LifeCycle.CurrentLifeCycleEvents.GetUnbindEvent(), target);
        }

        public static void LifeObserveOn(this Action source, IPageLifecycleOwner lifecycleOwner, PageLifeCycleEvents unBindTo ,Action target)
        {
            PageLifeCycleEvents lifeCurrent = lifecycleOwner.LifeCycle.CurrentLifeCycleEvents;
            // A requested stage not later than the current one falls back to the default, e.g.
            // asking for Appearing while already Appearing yields Disappearing.
            PageLifeCycleEvents unBindEvent = unBindTo <= lifeCurrent ?  lifeCurrent.GetUnbindEvent() : unBindTo;
            lifecycleOwner.LifecycleEventChanged += (sender, argEvent) =>
            {
                if (!(argEvent.Data < unBindEvent))
                {
                    source = null;
                }
            };
            source = target;
        }

        public static void LifeObserveOn<T>(this EventHandler<T> source, IPageLifecycleOwner lifecycleOwner, EventHandler<T> target)
        {
            LifeObserveOn(source, lifecycleOwner, lifecycleOwner.LifeCycle.CurrentLifeCycleEvents.GetUnbindEvent(), target);
        }

        public static void LifeObserveOn<T>(this EventHandler<T> source, IPageLifecycleOwner lifecycleOwner, PageLifeCycleEvents unBindTo, EventHandler<T> target)
        {
            PageLifeCycleEvents lifeCurrent = lifecycleOwner.LifeCycle.CurrentLifeCycleEvents;
            PageLifeCycleEvents unBindEvent = unBindTo <= lifeCurrent ? lifeCurrent.GetUnbindEvent() : unBindTo;
            lifecycleOwner.LifecycleEventChanged += (sender, argEvent) =>
            {
                if (!(argEvent.Data < unBindEvent))
                {
                    source -= target;
                }
            };
            source += target;
        }


        public static void LifeObserveOn(this EventHandler source, IPageLifecycleOwner lifecycleOwner, EventHandler target)
        {
            LifeObserveOn(source, lifecycleOwner, lifecycleOwner.LifeCycle.CurrentLifeCycleEvents.GetUnbindEvent(), target);
        }

        public static void LifeObserveOn(this EventHandler source, IPageLifecycleOwner lifecycleOwner, PageLifeCycleEvents unBindTo,EventHandler target)
        {
            PageLifeCycleEvents lifeCurrent = lifecycleOwner.LifeCycle.CurrentLifeCycleEvents;
            PageLifeCycleEvents unBindEvent = unBindTo <= lifeCurrent ? lifeCurrent.GetUnbindEvent() : unBindTo;
            lifecycleOwner.LifecycleEventChanged += (sender, argEvent) =>
            {
                if (!(argEvent.Data < unBindEvent))
                {
                    source -= target;
                }
            };
            source += target;
        }

        public static void LifecycleRegister<TMessage>(this StrongReferenceMessenger messenger, IPageLifecycleOwner lifecycleOwner, object recipient, MessageHandler<object, TMessage> handler) where TMessage : class
        {
            // This overload throws NotSupportedException from GetUnbindEvent when the owner is
            // already past Disappearing.
            LifecycleRegister(messenger, lifecycleOwner, recipient, handler, lifecycleOwner.LifeCycle.CurrentLifeCycleEvents.GetUnbindEvent());
        }

        public static void LifecycleRegister<TMessage>(this StrongReferenceMessenger messenger, IPageLifecycleOwner lifecycleOwner, object recipient, MessageHandler<object,TMessage> handler,PageLifeCycleEvents unBindTo) where TMessage: class
        {
            PageLifeCycleEvents lifeCurrent = lifecycleOwner.LifeCycle.CurrentLifeCycleEvents;
            PageLifeCycleEvents unBindEvent = unBindTo <= lifeCurrent ? lifeCurrent.GetUnbindEvent() : unBindTo;
            // Registration happens at once, so messages arrive from now until the unbind stage,
            // and the messenger holds the recipient strongly until then.
            messenger.Register<TMessage>(recipient, handler);
            // Declared before assignment so the lambda can refer to itself and detach.
            EventHandler<EventArg<PageLifeCycleEvents>> unregisterHandler = null;
            unregisterHandler = (sender, argEvent)=>
            {
                // Acts on the first event at or past the unbind stage; earlier stages, such as
                // Appearing before a Disappearing unbind, are ignored.
                if(!(argEvent.Data < unBindEvent))
                {
                    // Removes only the recipient's TMessage registration; other message types it
                    // registered stay in place.
                    messenger.Unregister<TMessage>(recipient);
                    // Detaching makes the cleanup run once and drops the owner's reference to the
                    // messenger and recipient.
                    lifecycleOwner.LifecycleEventChanged -= unregisterHandler;
                }
            };
            lifecycleOwner.LifecycleEventChanged += unregisterHandler;
        }
        /// <summary>
        /// Default unbind stage: a current stage up to Loaded pairs with UnLoaded, up to Appearing
        /// with Disappearing, and up to Disappearing with UnLoaded.
        /// </summary>
        private static PageLifeCycleEvents GetUnbindEvent(this PageLifeCycleEvents current)
        {
            if(current <= PageLifeCycleEvents.Loaded)
            {
                return PageLifeCycleEvents.UnLoaded;
            }
            else if(current <= PageLifeCycleEvents.Appearing)
            {
                return PageLifeCycleEvents.Disappearing;
            }
            else if(current <= PageLifeCycleEvents.Disappearing)
            {
                return PageLifeCycleEvents.UnLoaded;
            }
            else
            {
                // Stages after Disappearing have no stage left to unbind at, so binding there
                // throws.
                throw new NotSupportedException("this event" + current + " is not allowed for bind!");
            }
        }
    }
}
