/*
 * Pairs an Android item view with an initially empty SparseArray of views keyed by integer.
 */
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Lang;
using Microsoft.Extensions.Options;

namespace LanvoBex.Mobile.Framework.Views.Common
{
    public class CommonViewHolder : Java.Lang.Object
    {
        public CommonViewHolder(View view)
        {
            ItemView = view;
        }


        public View ItemView { get; }


        public SparseArray<View> Views { get; } = new SparseArray<View>();
    }
}
