/*
 * Android handler that shows a FastCarouselView through a FastCarouselViewRenderer built from the
 * handler's context and virtual view. Its property mapper adds nothing to the standard view
 * mappings and its command mapper is empty, so the handler maps no carousel-specific properties.
 * The renderer is disposed when the handler disconnects, before the base teardown runs.
 */
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Android.Runtime;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Graphics.Platform;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class FastCarouselViewHandler : ViewHandler<FastCarouselView, FastCarouselViewRenderer>
    {
        public FastCarouselViewHandler() : base(PropertyMapper, CommandMapper)
        {
        }

        public static IPropertyMapper<FastCarouselView, FastCarouselViewHandler> PropertyMapper = new PropertyMapper<FastCarouselView, FastCarouselViewHandler>(ViewMapper);
        public static CommandMapper<FastCarouselView, FastCarouselViewHandler> CommandMapper = 
            new CommandMapper<FastCarouselView, FastCarouselViewHandler>();

        protected override FastCarouselViewRenderer CreatePlatformView()
        {
            return new FastCarouselViewRenderer(Context, VirtualView);
        }

        protected override void DisconnectHandler(FastCarouselViewRenderer platformView)
        {
            platformView.Dispose();
            base.DisconnectHandler(platformView);
        }
    }
}
