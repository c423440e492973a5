/*
 * Extends WebView with hooks that other code calls to report page state, and with bindable
 * settings for cookies, navigation blocking and caching. These settings are only stored here;
 * nothing in these classes reads them. SendProgress and SendFullScreenChanged re-raise their
 * arguments as LoadProgressChanged and IsFullScreenChanged, and do nothing when no handler is
 * attached. NativeProcessorEventArg carries a data string and a callback string for
 * NativeEventHandler, and WebCookies pairs a URL with its cookie collection.
 */
using System;
using System.Collections.Generic;

using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public class HybridWebView : WebView
    {
        /// <summary>
        /// A public delegate field rather than an event, so any holder can assign or invoke it
        /// directly.
        /// </summary>
        public EventHandler<NativeProcessorEventArg> NativeEventHandler;

        public static readonly BindableProperty WebCookiesProperty =
            BindableProperty.Create("WebCookies", typeof(List<WebCookies>), typeof(HybridWebView), null);

        public static readonly BindableProperty PreventNavigationProperty =
            BindableProperty.Create("PreventNavigation", typeof(bool), typeof(HybridWebView), false);

        public static readonly BindableProperty UseCacheProperty =
            BindableProperty.Create("UseCache", typeof(bool), typeof(HybridWebView), false);

        /// <summary>
        /// Defaults to the view's own CanGoBack but can be replaced with any other check.
        /// </summary>
        public Func<bool> CheckCanGoBack;

        public event EventHandler<int> LoadProgressChanged;

        public event EventHandler<bool> IsFullScreenChanged;

        public bool PreventNavigation
        {
            get { return (bool)GetValue(PreventNavigationProperty); }
            set { SetValue(PreventNavigationProperty, value); }
        }

        public bool UseCache
        {
            get { return (bool)GetValue(UseCacheProperty); }
            set { SetValue(UseCacheProperty, value); }
        }

        public HybridWebView()
        {
            CheckCanGoBack = () => CanGoBack;
        }

        public List<WebCookies> WebCookies
        {
            get => (List<WebCookies>)GetValue(WebCookiesProperty);
            set => SetValue(WebCookiesProperty, value);
        }

        public void SendProgress(int progress)
        {
            LoadProgressChanged?.Invoke(this, progress);
        }

        public void SendFullScreenChanged(bool fullScreenChanged)
        {
            IsFullScreenChanged?.Invoke(this, fullScreenChanged);
        }
    }

    public class WebCookies
    {
        public Uri Url { get; set; }
        public System.Net.CookieCollection Cookies { get; set; }
    }
    public class NativeProcessorEventArg
    {
        public NativeProcessorEventArg(string nativeData, string callback)
        {
            NativeData = nativeData;
            Callback = callback;
        }
        public string NativeData { get; }
        public string Callback { get; }
    }
}
