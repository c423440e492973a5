// Stand-in for the MAUI BlazorWebView (package Microsoft.AspNetCore.Components.WebView.Maui).
// There is no browser here: once the view is in a window of the running app, its root components
// are rendered by the components' own renderer (HtmlRenderer), so their lifecycle runs, and the
// HTML they render can be read from Html.
using System.Collections.ObjectModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.HtmlRendering;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.AspNetCore.Components.WebView.Maui")]

namespace Microsoft.AspNetCore.Components.WebView.Maui
{
    public class BlazorWebView : View
    {
        readonly Dictionary<RootComponent, HtmlRootComponent> _rendered = new();
        HtmlRenderer _renderer;

        public string HostPage { get; set; }

        public RootComponentsCollection RootComponents { get; } = new();

        public event EventHandler<BlazorWebViewInitializedEventArgs> BlazorWebViewInitialized;

        /// <summary>The HTML the root components render now, in the order of RootComponents.</summary>
        public string Html => _renderer == null
            ? string.Empty
            : _renderer.Dispatcher.InvokeAsync(() => string.Concat(RootComponents
                .Where(_rendered.ContainsKey)
                .Select(c => _rendered[c].ToHtmlString()))).GetAwaiter().GetResult();

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // On the phone the web view starts when it gets into a window; so does this one.
            if (propertyName == nameof(Window) && Window != null && _renderer == null
                && IPlatformApplication.Current?.Services is { } services)
                _ = StartAsync(services);
        }

        async Task StartAsync(IServiceProvider services)
        {
            var scope = services.CreateScope();
            _renderer = scope.ServiceProvider.GetRequiredService<HtmlRenderer>();
            var logger = scope.ServiceProvider.GetRequiredService<ILogger<BlazorWebView>>();
            BlazorWebViewInitialized?.Invoke(this, new BlazorWebViewInitializedEventArgs());

            foreach (var component in RootComponents.ToList())
            {
                try
                {
                    var root = await _renderer.Dispatcher.InvokeAsync(() => _renderer.BeginRenderingComponent(
                        component.ComponentType,
                        component.Parameters == null ? ParameterView.Empty : ParameterView.FromDictionary(component.Parameters)));
                    _rendered[component] = root;
                    await root.QuiescenceTask;
                }
                catch (Exception e)
                {
                    logger.LogError(e, "Unhandled exception rendering component {Component} at {Selector}", component.ComponentType, component.Selector);
                    if (scope.ServiceProvider.GetService<BlazorWebViewDeveloperTools>()?.Enabled == true)
                        Console.Error.WriteLine($"BlazorWebView: {component.ComponentType} failed: {e}");
                }
            }
        }
    }

    public class RootComponentsCollection : ObservableCollection<RootComponent>
    {
    }

    public class RootComponent
    {
        public string Selector { get; set; }

        public Type ComponentType { get; set; }

        public IDictionary<string, object> Parameters { get; set; }
    }

    /// <summary>Registered by AddBlazorWebViewDeveloperTools.</summary>
    public class BlazorWebViewDeveloperTools
    {
        public bool Enabled { get; set; }
    }
}

namespace Microsoft.AspNetCore.Components.WebView
{
    public class BlazorWebViewInitializedEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    using Microsoft.AspNetCore.Components.WebView.Maui;
    using Microsoft.Extensions.DependencyInjection.Extensions;
    using Microsoft.JSInterop;

    public static class BlazorWebViewServiceCollectionExtensions
    {
        /// <summary>The services a BlazorWebView's renderer and its components need.</summary>
        public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services)
        {
            services.TryAddScoped<HtmlRenderer>();
            services.TryAddScoped<IJSRuntime, NoScriptJSRuntime>();
            return services;
        }

        public static IServiceCollection AddBlazorWebViewDeveloperTools(this IServiceCollection services) =>
            services.AddSingleton(new BlazorWebViewDeveloperTools { Enabled = true });
    }

    /// <summary>
    /// The page's JavaScript side. With no browser there is no script to run, so every call fails
    /// the way a browser does when the function is not defined.
    /// </summary>
    sealed class NoScriptJSRuntime : IJSRuntime
    {
        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object[] args) =>
            ValueTask.FromException<TValue>(new JSException($"Could not find '{identifier}': no script engine runs the host page."));

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object[] args) =>
            InvokeAsync<TValue>(identifier, args);
    }
}
