/*
 * Turns a page's Loaded, Appearing, Disappearing and Unloaded events into lifecycle stages,
 * starting from Pending: each handler stores the stage in the InnerLifecycle, then raises
 * LifecycleEventChanged with it. On Unloaded the wrapper detaches from the page, so it reports no
 * further stages.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using System;

namespace LanvoBex.Mobile.Framework.Lifecycle
{
    internal class PageLifeCycleOwnerWrapper : IPageLifecycleOwner
    {
        private InnerLifecycle _lifecycle;
        private Page _page;
        /// <summary>
        /// Counts delivered Loaded events so a repeated Loaded is ignored: the first raises it to
        /// 1, later ones return early, and Unloaded brings it back down.
        /// </summary>
        private int _hitLoadedCount = 0;

        internal PageLifeCycleOwnerWrapper(Page page) 
        {
            _lifecycle = new InnerLifecycle() { CurrentLifeCycleEvents = PageLifeCycleEvents.Pending };
            _page = page;
            Bind(page);        
        }

        private void Bind(Page page)
        {
            page.Appearing += PageOnAppearing;
            page.Disappearing += PageOnDisappearing;
            page.Loaded += PageOnLoaded;
            page.Unloaded += PageOnUnloaded;
        }

        private void UnBind(Page page)
        {
            page.Appearing -= PageOnAppearing;
            page.Disappearing -= PageOnDisappearing;
            page.Loaded -= PageOnLoaded;
            page.Unloaded -= PageOnUnloaded;
        }

        private void PageOnLoaded(object sender,EventArgs e)
        {

            if (_hitLoadedCount >= 1)
            {
                return;
            }

            // The stage is stored before the event is raised, so handlers reading LifeCycle see
            // the new stage.
            _lifecycle.CurrentLifeCycleEvents = PageLifeCycleEvents.Loaded;
            SendCurrentEvent();
            _hitLoadedCount++;
        }

        private void PageOnUnloaded(object sender, EventArgs e)
        {
            _hitLoadedCount--;
            _lifecycle.CurrentLifeCycleEvents = PageLifeCycleEvents.UnLoaded;
            SendCurrentEvent();
            // Removes all four page subscriptions, which also lets the page stop referencing this
            // wrapper.
            UnBind(_page);
        }

        private void PageOnAppearing(object sender, EventArgs e)
        {
            _lifecycle.CurrentLifeCycleEvents = PageLifeCycleEvents.Appearing;
            SendCurrentEvent();
            
        }

        private void PageOnDisappearing(object sender, EventArgs e)
        {
            _lifecycle.CurrentLifeCycleEvents = PageLifeCycleEvents.Disappearing;
            SendCurrentEvent();
        }

        public IPageLifecycle LifeCycle => _lifecycle;

        private void SendCurrentEvent()
        {
            LifecycleEventChanged?.Invoke(this, new EventArg<PageLifeCycleEvents>(_lifecycle.CurrentLifeCycleEvents));
        }
        public event EventHandler<EventArg<PageLifeCycleEvents>> LifecycleEventChanged;
    }
}
