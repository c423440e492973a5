using System.Net;
using System.Net.Sockets;
using LanvoBex.MauiHost;
using LanvoBex.Mobile.Framework.Control.TabView;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Jobs;

[CollectionDefinition(Name, DisableParallelization = true)]
public class JobsCollection : ICollectionFixture<AppFixture>
{
    public const string Name = "Jobs";
}

/// <summary>
/// The app as the phone starts it (MauiProgram, App, Window), terms already agreed,
/// against the shop server on a free loopback port; toasts and dialogs are read off the console.
/// </summary>
public sealed class AppFixture : IAsyncLifetime
{
    WebApplication _server;
    readonly StringWriter _console = new();
    TextWriter _stdout;
    MainPage _main;

    public ShopStore Store { get; private set; }

    public Window Window { get; private set; }

    public async Task InitializeAsync()
    {
        var port = FreePort();
        _server = ShopServerHost.Start($"http://127.0.0.1:{port}");
        Store = _server.Services.GetRequiredService<ShopStore>();
        Environment.SetEnvironmentVariable(MauiAppBuilderExtensions.ApiUrlSetting, $"http://127.0.0.1:{port}/");
        Environment.SetEnvironmentVariable(MauiHost.MauiHost.AppDataSetting, Directory.CreateTempSubdirectory("lanvobex-jobs-").FullName);
        MauiHost.MauiHost.Install();
        LanvoBex.Mobile.Framework.Helper.WPlatform.Init(new() { LocationFactory = new LanvoBex.Device.Stub.HostLocationFactory() });
        // A fresh process: drop the shared view models and message registrations that an app
        // started by another test collection left behind (they talk to its stopped server).
        LanvoBex.Mobile.Framework.Singleton._container.Clear();
        CommunityToolkit.Mvvm.Messaging.StrongReferenceMessenger.Default.Reset();
        PreferenceService.Persistent.IsAgreeTerm = true;
        _stdout = Console.Out;
        Console.SetOut(TextWriter.Synchronized(new Tee(Console.Out, _console)));
        Window = await MainThread.InvokeOnMainThreadAsync(() =>
        {
            var mauiApp = MauiProgram.CreateMauiApp();
            var platform = new HostApplication(mauiApp);
            // No start event: App.OnStart (the local web server on its fixed port, the token check)
            // is the Startup test's; one process cannot hold that port twice.
            return (Window)platform.Application.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
        });
        _main = (MainPage)Shell.Current.CurrentPage;
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Posts to the app's local web server as its pages (file URLs, origin "null") do, or from another origin; answers
    /// the reply and the origin let read it. The server is built as WebapiHostService builds it, on a free port: its fixed
    /// port is the Startup test's.</summary>
    public async Task<(string Answer, string ReadableBy)> PostLocalAsync(string path, string body, string origin = "null")
    {
        var url = $"http://127.0.0.1:{FreePort()}/";
        using var stop = new CancellationTokenSource();
        var server = (EmbedIO.IWebServer)typeof(WebapiHostService).GetMethod("CreateWebServer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, [url]);
        var running = server.RunAsync(stop.Token);
        using var http = new HttpClient();
        var request = new HttpRequestMessage(HttpMethod.Post, url + path) { Content = new StringContent(body), Headers = { { "Origin", origin } } };
        var response = (await http.SendAsync(request)).EnsureSuccessStatusCode();
        var answer = await response.Content.ReadAsStringAsync();
        stop.Cancel();
        await running;
        return (answer, response.Headers.GetValues("Access-Control-Allow-Origin").Single());
    }

    /// <summary>What the app wrote on the console (its toasts and dialogs) since the last call.</summary>
    public string TakeConsole()
    {
        lock (_console)
        {
            var text = _console.ToString();
            _console.GetStringBuilder().Clear();
            return text;
        }
    }

    /// <summary>The page the shell shows.</summary>
    public Page Current => Shell.Current.CurrentPage;

    /// <summary>The view model of the main page's tab that has one of that type.</summary>
    public T Tab<T>() => _main.FindByName<TabView>("MainTabView").TabItems.Select(t => t.CurrentContent.BindingContext).OfType<T>().Single();

    /// <summary>The main page's tab view of that type.</summary>
    public T TabView<T>() => _main.FindByName<TabView>("MainTabView").TabItems.Select(t => t.CurrentContent).OfType<T>().Single();

    /// <summary>Signs the shop user in as the login page does on success.</summary>
    public async Task SignInAsync()
    {
        if (PreferenceService.IsAuthenticated)
            return;
        var token = await Get<IAccountService>().GrantTokenAsync("password", new TokenRequestDto { Username = "tianhe", Password = "Shop@123" });
        await MainThread.InvokeOnMainThreadAsync(() => PreferenceService.SetToken(token));
    }

    public T Get<T>() => IPlatformApplication.Current.Services.GetRequiredService<T>();

    /// <summary>Runs on the main thread, as the app's UI work does.</summary>
    public Task Ui(Func<Task> work) => MainThread.InvokeOnMainThreadAsync(work);

    /// <summary>Waits until the main thread sees the condition hold.</summary>
    public async Task Until(Func<bool> condition, string what)
    {
        for (var i = 0; i < 200; i++)
        {
            if (await MainThread.InvokeOnMainThreadAsync(condition))
                return;
            await Task.Delay(25);
        }
        Assert.Fail("Timed out waiting for: " + what);
    }

    /// <summary>Runs an async command on the main thread, as a tap on its button does.</summary>
    public Task Run(System.Windows.Input.ICommand command, object parameter = null) => Ui(() => ((CommunityToolkit.Mvvm.Input.IAsyncRelayCommand)command).ExecuteAsync(parameter));

    public Task Do(Action action) => Ui(() => { action(); return Task.CompletedTask; });

    /// <summary>The HTML the page's Blazor view rendered last.</summary>
    public static string Html(Element page) => System.Net.WebUtility.HtmlDecode(page.GetVisualTreeDescendants().OfType<Microsoft.AspNetCore.Components.WebView.Maui.BlazorWebView>().Single().Html);

    /// <summary>The text of the page's shown labels, each label's spans joined, one label a line.</summary>
    public static string Texts(Element page) => string.Join("\n", page.GetVisualTreeDescendants().OfType<Label>().Where(l => l.IsVisible).Select(l => l.FormattedText == null ? l.Text : string.Concat(l.FormattedText.Spans.Select(s => s.Text))));

    /// <summary>The page's button with that text.</summary>
    public static Button Button(Element page, string text) => page.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text);

    /// <summary>Taps the view as a finger does: its tap gesture recognizers fire.</summary>
    public static void Tap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()
        .ForEach(g => typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(g, [view, null]));

    /// <summary>Clicks, as the web view would, the element of that name at that index (in document order) among those with an onclick handler in the page's Blazor view.</summary>
    public static Task Click(Element page, string element, Index index)
    {
        const System.Reflection.BindingFlags Hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        var view = page.GetVisualTreeDescendants().OfType<Microsoft.AspNetCore.Components.WebView.Maui.BlazorWebView>().Single();
        var html = view.GetType().GetField("_renderer", Hidden).GetValue(view);
        var renderer = (Renderer)html.GetType().GetField("_passiveHtmlRenderer", Hidden).GetValue(html);
        var frames = typeof(Renderer).GetMethod("GetCurrentRenderTreeFrames", Hidden);
        IEnumerable<ulong> Handlers(int component)
        {
            var range = (ArrayRange<RenderTreeFrame>)frames.Invoke(renderer, [component]);
            for (var i = 0; i < range.Count; i++)
            {
                var frame = range.Array[i];
                if (frame.FrameType == RenderTreeFrameType.Component)
                    foreach (var id in Handlers(frame.ComponentId))
                        yield return id;
                else if (frame.FrameType == RenderTreeFrameType.Element && frame.ElementName == element
                         && range.Array.Skip(i + 1).TakeWhile(a => a.FrameType == RenderTreeFrameType.Attribute).FirstOrDefault(a => a.AttributeName == "onclick").AttributeEventHandlerId is > 0 and var handler)
                    yield return handler;
            }
        }
        var roots = ((System.Collections.IDictionary)view.GetType().GetField("_rendered", Hidden).GetValue(view)).Values.Cast<object>()
            .Select(root => (int)root.GetType().GetField("_componentId", Hidden).GetValue(root));
        return renderer.Dispatcher.InvokeAsync(() => renderer.DispatchEventAsync(roots.SelectMany(Handlers).ToList()[index], null, new Microsoft.AspNetCore.Components.Web.MouseEventArgs()));
    }

    /// <summary>The open popup of that type shown with ShowPopupAsync (the page it is shown over keeps it among its resource listeners).</summary>
    public T ShownPopup<T>() => ((IEnumerable<Delegate>)typeof(Element).GetField("_changeHandlers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
        .GetValue(Window.Page) ?? []).Select(d => d.Target).OfType<T>().LastOrDefault();

    sealed class Tee(TextWriter console, StringWriter copy) : TextWriter
    {
        public override System.Text.Encoding Encoding => console.Encoding;

        public override void Write(char value)
        {
            console.Write(value);
            lock (copy) copy.Write(value);
        }

        public override void Write(string value)
        {
            console.Write(value);
            lock (copy) copy.Write(value);
        }
    }

    public async Task DisposeAsync()
    {
        Console.SetOut(_stdout);
        // Later collections get their own app folder, not this app's, which may still be writing.
        Environment.SetEnvironmentVariable(MauiHost.MauiHost.AppDataSetting, null);
        Environment.SetEnvironmentVariable(MauiAppBuilderExtensions.ApiUrlSetting, null);
        await _server.StopAsync();
        await _server.DisposeAsync();
    }
}
