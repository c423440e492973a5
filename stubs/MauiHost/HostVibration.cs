// Stand-in: the phone's vibration motor. This machine has none, so a vibration does nothing.
namespace LanvoBex.MauiHost;

sealed class HostVibration : IVibration
{
    public bool IsSupported => false;

    public void Vibrate()
    {
    }

    public void Vibrate(TimeSpan duration)
    {
    }

    public void Cancel()
    {
    }
}
