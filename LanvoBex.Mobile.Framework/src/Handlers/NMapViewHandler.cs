/*
 * Connects the cross-platform NMapView control to the Android NMapViewNative view. On top of the
 * base view mappings, the property mapper copies LocationFlavor and CentralIcon onto the native
 * view when the handler connects and again whenever either property changes. The command mapper
 * defines no commands.
 */
using Android.Runtime;
using AndroidX.Core.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using LanvoBex.Mobile.Framework.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class NMapViewHandler : ViewHandler<NMapView, NMapViewNative>
    {

        // Property 매핑 정의
        public static readonly IPropertyMapper<NMapView, NMapViewHandler> PropertyMapper = new PropertyMapper<NMapView, NMapViewHandler>(ViewHandler.ViewMapper)
        {
            [NMapView.LocationFlavorProperty.PropertyName] = (handler, mapView) => { handler.PlatformView.LocationFlavor = mapView.LocationFlavor; },
            [NMapView.CentralIconProperty.PropertyName] = (handler, mapView) => { handler.PlatformView.SetupCentralIconSource(mapView.CentralIcon); },
        };

        // Command 매핑 정의
        public static readonly CommandMapper<NMapView> CommandMapper = new CommandMapper<NMapView>();

        // 생성자
        public NMapViewHandler() : base(PropertyMapper, CommandMapper)
        {
        }

        protected override NMapViewNative CreatePlatformView()
        {
            // The native view receives both the virtual element and this handler, so it can refer
            // back to the shared control and its handler.
            return new NMapViewNative(Context) { Element = VirtualView, Handler = this };
        }
    }
}
