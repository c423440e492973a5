// Stand-in: the phone's dialer. This machine cannot call, so it writes the number it would call on the console.
namespace LanvoBex.MauiHost;

sealed class HostPhoneDialer : IPhoneDialer
{
    public bool IsSupported => true;

    public void Open(string number) => Console.WriteLine($"PhoneDialer: 拨打 {number}");
}
