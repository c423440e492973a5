/*
 * Android application contract exposing the currently active Activity.
 */
using Android.App;

namespace LanvoBex.Mobile.Framework.Droid
{
    public interface IFrameworkAndroidApplication
    {
        Activity CurrentActivity { get; }
    }
}
