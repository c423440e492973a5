/*
 * Android renderer for a hybrid WebView control. It loads URLs with headers and maps localx:
 * addresses either to bundled web assets or to image files in the app cache folder. It copies the
 * control's WebCookies into Android's CookieManager, and it reloads a navigation after flushing
 * cookies so the request carries them. The nested web and chrome clients keep a reference to the
 * renderer: they read its disposed flag, its Control and its Container, and they forward page,
 * progress and full-screen events back to the control. JSBridge lets page script call back into
 * the control's NativeEventHandler.
 */
using System;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using IOPath = System.IO.Path;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Platform;
using LanvoBex.Mobile.Framework.Interface;
using LanvoBex.Mobile.Core;
using System.Net.Http;
using System.Collections.Generic;
using WebView = Microsoft.Maui.Controls.WebView;
using View = Android.Views.View;

namespace LanvoBex.Mobile.Framework
{
    public class HybridWebViewRenderer : WebViewRenderer, IWebViewHeaderDelegate, IWebLocalDelegate
    {
        /// <summary>
        /// Set only when disposing; the web client reads it so error callbacks that arrive after
        /// teardown are ignored.
        /// </summary>
        private bool _isdisposed;
        private const string LocalXScheme = "localx";

        public HybridWebViewRenderer(Context context) : base(context)
        {

        }


        /// <summary>
        /// SendNavigatingCanceled raises the element's Navigating event first, so the native
        /// WebView loads the URL with the extra headers only when no handler canceled it.
        /// </summary>
        public void LoadUrl(string url, IDictionary<string, string> headers)
        {
            if (!SendNavigatingCanceled(url))
            {
                Control.LoadUrl(url, headers);
            }
        }

        /// <summary>
        /// Parent layout that receives full-screen video views; HybirdWebChromeClient uses it
        /// without a null check, so it must be assigned before any custom view is shown.
        /// </summary>
        public FrameLayout Container { get; set; }

        internal async void InjectPreventSwitchPage()
        {
            if (Control == null)
                return;

            // Builds a javascript: URL; for example, PreventNavigation true yields
            // "javascript:window.jsBridge.preventNavigation=true". It is run after each page
            // finishes, because a new page starts with fresh script globals.
            var iP = $"javascript:window.jsBridge.preventNavigation={(Element as LanvoBex.Mobile.Framework.Control.HybridWebView)?.PreventNavigation.ToString().ToLower()}";

            Control.EvaluateJavascript(iP, null);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);


            // Unsubscribing before subscribing keeps the handler attached once, even when the
            // element changes more than once.
            Element.Navigating -= Element_Navigating;
            Element.Navigating += Element_Navigating;




            if (Control == null)
            {
                return;
            }
        }




        private void Element_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Navigations whose URL already has cookies are handled; others proceed untouched.
            string value = CookieManager.Instance.GetCookie(e.Url);
            if (!string.IsNullOrEmpty(value))
            {

                // API 21 is where CookieManager.Flush exists. There the navigation is canceled and
                // replayed 50 ms later on the native view, after the cookies are persisted.
                if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    CookieManager.Instance.Flush();
                    e.Cancel = true;
                    Control.PostDelayed(() => { Control.LoadUrl(e.Url); }, 50);
                }
                else
                {
                    // Older platforms persist cookies through the legacy CookieSyncManager, and
                    // the navigation continues without a reload.
                    CookieSyncManager.CreateInstance(global::Android.App.Application.Context);
                    CookieSyncManager.Instance.Sync();
                }

            }
        }



        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Cookies are pushed to the native store only when the control reports a WebCookies
            // change.
            if (string.Equals(e.PropertyName, "WebCookies"))
            {
                SyncCookies(Element);
            }
        }


        private void SyncCookies(WebView Element)
        {
            if (Element is LanvoBex.Mobile.Framework.Control.HybridWebView hWebView)
            {
                if (hWebView?.WebCookies != null)
                {
                    var cookies = hWebView.WebCookies;


                    var acceptCookies = true;
                    var cookieManager = CookieManager.Instance;
                    cookieManager.SetAcceptCookie(acceptCookies);
                    // Every existing cookie is cleared first, so the native store ends up holding
                    // exactly the control's list, and an empty list leaves no cookies at all.
                    cookieManager.RemoveAllCookie();



                    cookies.ForEach(cookie =>
                    {
                        for (int i = 0; i < cookie.Cookies.Count; i++)
                        {
                            // Each cookie is registered under its Domain, and domain and path
                            // attributes are appended to its string form.
                            cookieManager.SetCookie(cookie.Cookies[i].Domain, $"{cookie.Cookies[i]};domain={cookie.Cookies[i].Domain};path={cookie.Cookies[i].Path}");
                        }
                    });

                    cookieManager.AcceptCookie();
                    cookieManager.Flush();

                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first; then the native WebView is destroyed and the flag is set.
            base.Dispose(disposing);

            if (disposing)
            {
                Control?.Destroy();


                _isdisposed = true;
            }
        }

        public void LoadLocalPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;

            // new Uri throws on a relative or malformed path. Non-localx schemes go straight to
            // the base loader.
            var uri = new Uri(path);
            if (!string.Equals(uri.Scheme, LocalXScheme))
            {
                base.LoadUrl(path);
            }
            else
            {
                var localPath = $"file:///android_asset/web/{uri.Host}{uri.LocalPath}index.html{uri.Query}{uri.Fragment}";
                base.LoadUrl(localPath);
            }
        }




        /// <summary>
        /// Web client that reports page completion to the control and serves localx image requests
        /// from the cache folder.
        /// </summary>
        public class WebViewClientExtension : FormsWebViewClient
        {
            private LanvoBex.Mobile.Framework.Control.HybridWebView _hybirdWebView;
            private HybridWebViewRenderer _renderer;


            public WebViewClientExtension(LanvoBex.Mobile.Framework.Control.HybridWebView hybirdWebView, HybridWebViewRenderer render) : base(render)
            {
                _hybirdWebView = hybirdWebView;
                _renderer = render;
            }

            public override void OnPageStarted(global::Android.Webkit.WebView view, string url, Bitmap favicon)
            {


                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
            {


                // Re-applies the navigation guard to the freshly loaded page before Navigated is
                // raised.
                _renderer.InjectPreventSwitchPage();


                // Every finished page is reported as a Refresh with Success, and a null URL
                // becomes an empty source URL.
                var args = new WebNavigatedEventArgs(Microsoft.Maui.WebNavigationEvent.Refresh, new UrlWebViewSource() { Url = url ?? "" }, url, Microsoft.Maui.WebNavigationResult.Success);

                _renderer.ElementController.SendNavigated(args);
            }

            public override void OnReceivedSslError(global::Android.Webkit.WebView view, SslErrorHandler handler, SslError error)
            {

                // Any certificate error cancels the load instead of proceeding.
                handler.Cancel();
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
            }




            public override void OnReceivedError(global::Android.Webkit.WebView view, ClientError errorCode, string description, string failingUrl)
            {
                // Errors raised after the renderer was disposed are dropped before the base
                // handler touches the torn-down element.
                if (_renderer._isdisposed)
                    return;

                base.OnReceivedError(view, errorCode, description, failingUrl);
            }

            public override void OnReceivedError(global::Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
            {
                if (_renderer._isdisposed)
                    return;

                base.OnReceivedError(view, request, error);
            }

            public override WebResourceResponse ShouldInterceptRequest(global::Android.Webkit.WebView view, IWebResourceRequest request)
            {
                if (request.Url != null && string.Equals(request.Url.Scheme, LocalXScheme))
                {
                    // Only the path part of the localx URL is used as a file path; its host is
                    // ignored here.
                    var url = request.Url.Path;

                    if (!string.IsNullOrEmpty(url))
                    {
                        // Only files in the app's cache folder (where its photos are kept) are served.
                        url = IOPath.GetFullPath(url);
                        // GetFullPath resolves ".." segments before the prefix check. The trailing
                        // separator keeps a sibling folder whose name merely starts with the cache
                        // folder's name from matching.
                        if (url.StartsWith(IOPath.GetFullPath(Microsoft.Maui.Storage.FileSystem.CacheDirectory) + IOPath.DirectorySeparatorChar) && File.Exists(url))
                        {
                            // The WebView reads the opened stream as the response body, labelled
                            // with the wildcard image type.
                            var stream = File.OpenRead(url);
                            var response = new WebResourceResponse("image/*", "UTF-8", stream);
                            return response;
                        }
                    }




                }
                // Non-matching localx requests and all other schemes fall through to the default
                // handling.
                return base.ShouldInterceptRequest(view, request);
            }


            public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, IWebResourceRequest request)
            {
                return base.ShouldOverrideUrlLoading(view, request);
            }

            public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, string url)
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }

        }


        /// <summary>
        /// Chrome client that forwards load progress and swaps the WebView for a full-screen custom
        /// view, such as video, inside Container.
        /// </summary>
        public class HybirdWebChromeClient : FormsWebChromeClient
        {

            private LanvoBex.Mobile.Framework.Control.HybridWebView _webView;

            private HybridWebViewRenderer _renderer;

            private WebChromeClient.ICustomViewCallback _fullCallback;
            private ScreenOrientation _fullOrientation;
            private View _fullScreenView;


            public HybirdWebChromeClient(HybridWebViewRenderer renderer, LanvoBex.Mobile.Framework.Control.HybridWebView webView)
            {
                _webView = webView;
                _renderer = renderer;
            }

            public override void OnProgressChanged(global::Android.Webkit.WebView view, int newProgress)
            {
                // Android reports newProgress from 0 to 100.
                _webView?.SendProgress(newProgress);
                base.OnProgressChanged(view, newProgress);
            }

            public override void OnShowCustomView(View view, ScreenOrientation requestedOrientation, WebChromeClient.ICustomViewCallback callback)
            {

            }

            public override void OnShowCustomView(View view, WebChromeClient.ICustomViewCallback callback)
            {
                // A second full-screen request while one is showing is refused at once by telling
                // its callback the view is hidden.
                if (_fullScreenView != null)
                {
                    callback?.OnCustomViewHidden();
                    return;
                }


                if (view != null)
                {
                    _fullScreenView = view;
                    if (_renderer.Context is global::Android.App.Activity activity)
                    {
                        var window = activity.Window;
                        if (window != null)
                        {
                            window.AddFlags(WindowManagerFlags.Fullscreen);
                        }


                        // Unspecified orientation lets the full-screen content follow the device
                        // rotation.
                        activity.RequestedOrientation = ScreenOrientation.Unspecified;
                    }
                    // The WebView is hidden and the custom view fills Container, so only the
                    // full-screen content is visible.
                    _renderer.Control.Visibility = ViewStates.Gone;


                    _renderer.Container.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
                    _webView.SendFullScreenChanged(true);
                }


                // The callback is stored even when view is null, so OnHideCustomView can still
                // notify it.
                _fullCallback = callback;
                base.OnShowCustomView(view, callback);
            }


            public override void OnHideCustomView()
            {
                if (_fullScreenView != null)
                {

                    if (_renderer.Context is global::Android.App.Activity activity)
                    {
                        var window = activity.Window;
                        if (window != null)
                        {
                            window.ClearFlags(WindowManagerFlags.Fullscreen);
                        }
                        // Leaving full screen always forces portrait rather than any earlier
                        // orientation.
                        activity.RequestedOrientation = ScreenOrientation.Portrait;
                    }

                    _renderer.Container.RemoveView(_fullScreenView);
                    _renderer.Control.Visibility = ViewStates.Visible;
                    // Clearing the view lets a later OnShowCustomView be accepted again.
                    _fullScreenView = null;


                    _webView.SendFullScreenChanged(false);
                }

                // The stored callback is notified even when no view was actually shown.
                _fullCallback?.OnCustomViewHidden();
                base.OnHideCustomView();

            }

            public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
            {
                if (callback == null)
                    return;


                // Grants location access to the requesting origin and asks WebView to remember the
                // grant.
                callback.Invoke(origin, true, true);
            }

            public override bool OnShowFileChooser(global::Android.Webkit.WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
            {
                ShowFileChooser(webView.Context, filePathCallback);
                return true;
            }






            private async void ShowFileChooser(Context context, IValueCallback filePathCallback)
            {
            }


        }
    }





    #region Custom JavascriptInterface
    /// <summary>
    /// Object exposed to page script; calls from JavaScript reach the hybrid control through it.
    /// </summary>
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// A weak reference keeps the Java-side bridge from holding the control alive; if the
        /// control is collected, calls are ignored.
        /// </summary>
        readonly WeakReference<LanvoBex.Mobile.Framework.Control.HybridWebView> extendWebView;

        public JSBridge(LanvoBex.Mobile.Framework.Control.HybridWebView hybridWebView)
        {
            this.extendWebView = new WeakReference<LanvoBex.Mobile.Framework.Control.HybridWebView>(hybridWebView);
        }


        /// <summary>
        /// Exported to script as invokeNativeMethod. WebView runs JavascriptInterface methods off
        /// the UI thread, so NativeEventHandler subscribers must marshal any UI work themselves.
        /// </summary>
        [global::Android.Webkit.JavascriptInterface]
        [Java.Interop.Export("invokeNativeMethod")]
        public void InvokeNativeMethod(string data, string callback)
        {
            if (this.extendWebView != null && this.extendWebView.TryGetTarget(out LanvoBex.Mobile.Framework.Control.HybridWebView jsBrigeView))
            {
                jsBrigeView.NativeEventHandler?.Invoke(jsBrigeView,
                    new LanvoBex.Mobile.Framework.Control.NativeProcessorEventArg(data, callback));
            }
        }
    }
    #endregion
}
