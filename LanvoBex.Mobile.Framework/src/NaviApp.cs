/*
 * Holds a display text for a navigation app and has no other state or behaviour.
 */
using Microsoft.Maui.ApplicationModel;

namespace LanvoBex.Mobile.Framework;

public class NaviApp
{
    public string Text {get;set;}

    public NaviApp()
    {

    }
}
