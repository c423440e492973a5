// Stand-in for the phone's soft keyboard (an Android-only device part): this machine shows no soft
// keyboard, so it is never shown or hidden and hiding it does nothing.
using LanvoBex.Mobile.Framework.Services;

namespace LanvoBex.Device.Stub;

public class HostKeyboardService : IKeyboardService
{
    public event EventHandler<KeyboardShownEventArg> KeyboardShown { add { } remove { } }

    public event EventHandler<KeyboardShownEventArg> KeyboardHidden { add { } remove { } }

    public void HiddenKeyboard()
    {
    }
}
