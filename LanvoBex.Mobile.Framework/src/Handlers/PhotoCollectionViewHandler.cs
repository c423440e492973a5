/*
 * Android collection view handler that adds long-press drag reordering to a PhotoCollectionView.
 * After the base handler sets up the RecyclerView, an ItemTouchHelper is attached to it. Its
 * callback asks the view, by layout position, whether an item may be dragged and whether a given
 * move is allowed. Allowed moves are shown by notifying the adapter, and swiping is disabled.
 */
using System;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Extensions.Options;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Platform;
using RecyclerViewScrollEventArgs = AndroidX.RecyclerView.Widget.RecyclerView.ScrollEventArgs;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class PhotoCollectionViewHandler : Microsoft.Maui.Controls.Handlers.Items.CollectionViewHandler
    {
        protected override void ConnectHandler(AndroidX.RecyclerView.Widget.RecyclerView platformView)
        {
            base.ConnectHandler(platformView);
            new ItemTouchHelper(new TouchCallback(VirtualView as PhotoCollectionView)).AttachToRecyclerView(platformView);
        }

        protected class TouchCallback : ItemTouchHelper.Callback
        {
            /// <summary>
            /// Held weakly so the native callback does not keep the view alive; once the view is
            /// collected, no item can move.
            /// </summary>
            private WeakReference<PhotoCollectionView> collectionViewReference;

            public TouchCallback(PhotoCollectionView collectionView)
            {
                collectionViewReference = new WeakReference<PhotoCollectionView>(collectionView);
            }

            public override int GetMovementFlags(AndroidX.RecyclerView.Widget.RecyclerView p0, AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder p1)

            {
                if (!collectionViewReference.TryGetTarget(out var collectionView) ||
                    !collectionView.CanMove(p1.LayoutPosition))
                {
                    // Zero flags turn off both dragging and swiping for this item.
                    return MakeMovementFlags(0, 0);
                }
                int dragFlags = 0x33; // ItemTouchHelper.UP | ItemTouchHelper.DOWN | ItemTouchHelper.START | ItemTouchHelper.END;
                // No swipe directions are allowed, which is why OnSwiped has nothing to do.
                int swipeFlags = 0;
                return MakeMovementFlags(dragFlags, swipeFlags);
            }

            public override bool OnMove(AndroidX.RecyclerView.Widget.RecyclerView recyclerView, AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder sourceViewHolder, AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder targetViewHolder)
            {
                if (!collectionViewReference.TryGetTarget(out var collectionView) ||
                    !collectionView.MovingEnable(sourceViewHolder.LayoutPosition, targetViewHolder.LayoutPosition))
                {
                    return false;
                }
                // Only the adapter is notified, which moves the rows on screen; this method does
                // not change the items source.
                recyclerView.GetAdapter()?.NotifyItemMoved(sourceViewHolder.LayoutPosition, targetViewHolder.LayoutPosition);
                return true;
            }

            public override void OnSwiped(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder viewHolder, int direction)
            {
            }

            public override bool IsLongPressDragEnabled => true;
        }
    }
}
