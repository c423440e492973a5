/*
 * Supplies the AMap marker info window: GetInfoWindow hands back the held customView field for the
 * whole window, GetInfoContents returns no content view, and neither consults the marker passed
 * in.
 */
using Android.Graphics;
using Android.Text.Format;
using Android.Views;
using Android.Widget;
using Com.Amap.Api.Location;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Java.Lang;
using LanvoBex.Mobile.Framework.Views.Common;
using Color = Android.Graphics.Color;
using MToast = Android.Widget.Toast;

namespace LanvoBex.Mobile.Framework.Android.Views
{
    public class CustomAmapWindowInfoAdapter : Java.Lang.Object, AMap.IInfoWindowAdapter
    {
        private View customView = null;

        public CustomAmapWindowInfoAdapter()
        {
        }

        public View GetInfoContents(global::Com.Amap.Api.Maps.Model.Marker p0)
        {
            return null;
        }

        public View GetInfoWindow(Marker p0)
        {
            return customView;
        }
    }
}
