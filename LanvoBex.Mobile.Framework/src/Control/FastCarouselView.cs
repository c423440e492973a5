/*
 * Subclasses CarouselView without adding any behavior.
 */
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public class FastCarouselView : CarouselView
    {
        public FastCarouselView()
        {

        }
    }
}
