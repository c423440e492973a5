#if ANDROID
using Android.Graphics;
using Android.OS;
using Android.Webkit;
#endif
using CommunityToolkit.Maui.Core;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using Refit;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography;

namespace LanvoBex.ShopApp;
internal static class ElementExtensions
{

    /// <summary>
    /// Destroys the underlying Android WebView; a null Handler throws here.
    /// </summary>
    public static void Dispose(this Microsoft.AspNetCore.Components.WebView.Maui.BlazorWebView view)
    {
#if ANDROID
        (view.Handler.PlatformView as Android.Webkit.WebView)?.Destroy();
#endif
    }
}
