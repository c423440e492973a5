/*
 * Attribute for a page class that declares its status bar colour and style; both public
 * constructors convert their input to a Color and pass it to the private one. Inherited = false,
 * so subclasses do not pick it up.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Views;

namespace LanvoBex.ShopApp;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class StatusBarBehaviorAttribute : Attribute
{
    /// <summary>
    /// The string goes to Color.FromArgb, e.g. "#FF0000"; style defaults to the enum's zero value.
    /// </summary>
    public StatusBarBehaviorAttribute(string color, StatusBarStyle style = default)
        : this(Color.FromArgb(color), style)
    {
    }

    public StatusBarBehaviorAttribute(int red, int green, int blue, int alpha, StatusBarStyle style = default)
        : this(Color.FromRgba(red, green, blue, alpha), style)
    {
    }

    StatusBarBehaviorAttribute(Color color, StatusBarStyle style)
    {
        StatusBarColor = color;
        StatusBarStyle = style;
    }

    public Color StatusBarColor { get; }

    /// <summary>
    /// Settable, so it can also be given as a named argument on the attribute.
    /// </summary>
    public StatusBarStyle StatusBarStyle { get; set; }
}
