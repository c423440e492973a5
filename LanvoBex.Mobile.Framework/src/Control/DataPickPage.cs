/*
 * Base popup page for picking data. When the page appears, it copies SelectedId to its view model
 * and awaits the model's initialization. Selection and clearing are reported through a callback
 * when one is set, otherwise through the matching event.
 */
using System;
using Mopups.Pages;

namespace LanvoBex.Mobile.Framework.Control
{
    public abstract class DataPickPage : PopupPage
    {
        public event EventHandler<DataPickResult> Selected;

        public event EventHandler Cleared;

        protected abstract DataPickViewModel Viewmodel { get; }

        public long SelectedId { get; set; }

        public Action<DataPickResult> SelectCallback { get; set; }

        public Action ClearCallback { get; set; }

        protected virtual void OnSelected(DataPickResult result)
        {
            // Setting SelectCallback suppresses the Selected event entirely, so listeners get one
            // or the other, never both.
            if (SelectCallback != null)
            {
                SelectCallback(result);
            }
            else
            {
                Selected?.Invoke(this, result);
            }
        }

        /// <summary>
        /// Follows the same rule: a set ClearCallback replaces the Cleared event.
        /// </summary>
        protected virtual void OnCleared()
        {
            if (ClearCallback != null)
            {
                ClearCallback();
            }
            else
            {
                Cleared?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (Viewmodel != null)
            {
                // SelectedId must be assigned before the page appears, because it is copied here
                // before initialization runs.
                Viewmodel.SelectedId = SelectedId;
                await Viewmodel.InitializeAsync();
            }
        }
    }

    public abstract class DataPickPage<TId, TItem> : DataPickPage where TItem : DataPickItemModel<TId>
    {
        /// <summary>
        /// Derived pages decide how a chosen item of type TItem becomes a result.
        /// </summary>
        protected abstract void HandleSelectCallback(TItem item);
    }
}
