/*
 * Wraps a hybrid web view with a refresh command and a bridge for native calls from page script. A
 * native event is looked up by name in a handler dictionary; the OpenUrl handler turns it into an
 * OpenUrlHandler event unless the URL is already loaded. Refresh is guarded by a flag that is set
 * when a reload starts and cleared by the next Navigated event.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Dispatching;
using LanvoBex.Mobile.Core;
using Newtonsoft.Json;
using CommunityToolkit.Maui.Core;

namespace LanvoBex.Mobile.Framework.Control;

public partial class WebContentEntrance : ContentView
{
    /// <summary>
    /// Only a UrlWebViewSource reaches the inner web view; any other source type sets its Source to
    /// null.
    /// </summary>
    public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(WebContentEntrance),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var view = (WebContentEntrance)bindable;
            view.webView.Source = newValue as UrlWebViewSource;
        });

    public static readonly BindableProperty AppendTokenProperty = BindableProperty.Create(nameof(AppendToken), typeof(bool), typeof(WebContentEntrance), false,
        defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Set while a reload is pending so repeated refresh taps are ignored until navigation
    /// completes.
    /// </summary>
    private bool _reloading = false;
    /// <summary>
    /// Maps a native method name to its handler, which takes the parameter string and a callback
    /// name.
    /// </summary>
    private readonly Dictionary<string, Func<string, string, Task>> _dicMethod = new Dictionary<string, Func<string, string, Task>>();

    public WebContentEntrance()
    {
        InitializeComponent();
        // The refresh command reloads on the main thread and spins the refresh image from 0 to 360
        // degrees over 1000 ms, then resets its rotation to 0.
        BindingContext = new WebContentEntranceViewModel(() =>
        {
            if (_reloading) return;
            _reloading = true;
            Device.BeginInvokeOnMainThread(async () =>
            {
                Reload();
            });
            var anim = new Animation(v => refreshImage.Rotation = v, 0, 360, null, () => refreshImage.Rotation = 0);
            anim.Commit(this, "refreshAnimation", rate: 16, length: 1000);
        });
        // OpenUrl is the only method registered, so it is the only native name this view handles.
        _dicMethod.Add("OpenUrl", OpenUrl);
        // Native events are passed with the method dictionary to NativeUrlHelper on the main
        // thread.
        webView.NativeEventHandler = NativeUrlProcesser;
        webView.Navigated += WebViewOnNavigated;
    }

    /// <summary>
    /// Clears the reload guard so the next refresh can run.
    /// </summary>
    private void WebViewOnNavigated(object sender, WebNavigatedEventArgs e)
    {
        _reloading = false;
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // Once the view is detached from its parent, it stops listening for navigation until attached again.
        webView.Navigated -= WebViewOnNavigated;
        if (Parent != null)
        {
            webView.Navigated += WebViewOnNavigated;
        }
    }

    public WebViewSource Source
    {
        // The getter returns the stored source of any WebViewSource type.
        get => (WebViewSource)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public bool AppendToken
    {
        get => (bool)GetValue(AppendTokenProperty);
        set => SetValue(AppendTokenProperty, value);
    }

    /// <summary>
    ///     H5原生接口
    /// </summary>
    public event EventHandler<OpenUrlEventArg> OpenUrlHandler;

    public void Reload()
    {
        webView.Reload();
    }

    public void NativeUrlProcesser(object sender, NativeProcessorEventArg eventArg)
    {
        Device.BeginInvokeOnMainThread(async () =>
        {
            await NativeUrlHelper.NativeUrlProcesser(_dicMethod, eventArg.NativeData, eventArg.Callback);
        });
    }

    /// <summary>
    /// Reads the "url" parameter; the indexer throws KeyNotFoundException when it is absent.
    /// Returns early when it equals the current URL source.
    /// </summary>
    private async Task OpenUrl(string parmUrl, string callback)
    {
        Dictionary<string, string> dic = NativeUrlHelper.GetParmDictionary(parmUrl);
        var url = dic["url"];
        var source = (Source as UrlWebViewSource);
        if (source != null)
        {
            if (string.Equals(source.Url, url))
            {
                return;
            }
        }

        // GetFinalUrl currently returns the URL unchanged.
        url = GetFinalUrl(url);
        if (OpenUrlHandler != null)
        {
            OpenUrlHandler(this, new OpenUrlEventArg(url));
        }
        else
        {
            // Without a subscriber the request completes and has no effect.
            await Task.CompletedTask;
        }
    }

    public HybridWebView WebView => webView;

    void WebOnNavigating(object sender, WebNavigatingEventArgs e)
    {
    }



    private String GetFinalUrl(string originUrl)
    {
        return originUrl;
    }

    /// <summary>
    /// Hides the refresh view while the web view is in full screen and shows it again on exit.
    /// </summary>
    private void WebView_OnIsFullScreenChanged(object sender, bool e)
    {
        refreshView.IsVisible = !e;
    }

    /// <summary>
    /// Binding context that exposes the refresh action as RefreshCommand for the XAML.
    /// </summary>
    private class WebContentEntranceViewModel
    {
        public WebContentEntranceViewModel(Action execute)
        {
            RefreshCommand = new Command(execute);
        }

        public ICommand RefreshCommand { get; }
    }
}

public class OpenUrlEventArg : EventArgs
{
    public OpenUrlEventArg(string url)
    {
        Url = url;
    }

    public string Url { get; }
}
