/*
 * Subclasses FlexLayout; OnMeasure passes both constraints straight to the base measurement, so
 * layout is unchanged.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace LanvoBex.Mobile.Framework.Control
{
    public class FixFlexLayout : FlexLayout
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return base.OnMeasure(widthConstraint, heightConstraint);
        }
    }
}
