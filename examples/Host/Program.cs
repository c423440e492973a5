// Starts the shop app as the phone would: installs the platform stand-ins (MauiHost), builds the
// app with MauiProgram.CreateMauiApp(), creates the App and its Window, delivers the start event,
// then prints the page that shows (its type and the text of its labels and buttons) and exits.
// The API address comes from LANVOBEX_API_URL, the app's folder from LANVOBEX_APP_DATA.
using LanvoBex.Device.Stub;
using LanvoBex.MauiHost;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp;
using Mopups.Services;

MauiHost.Install();
// The platform's location service, set up before the app as Android's MainApplication does.
WPlatform.Init(new WPlatform.Configraution { LocationFactory = new HostLocationFactory() });

await MainThread.InvokeOnMainThreadAsync(() =>
{
    var mauiApp = MauiProgram.CreateMauiApp();
    var platform = new HostApplication(mauiApp);
    IWindow window = platform.Application.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
    window.Created();
    window.Activated();
});

// Lets the start-up's asynchronous steps (popups, first loads) finish.
await Task.Delay(TimeSpan.FromSeconds(2));

await MainThread.InvokeOnMainThreadAsync(() =>
{
    var page = Application.Current!.Windows[0].Page;
    Print("Page", page is Shell shell ? shell.CurrentPage : page);
    foreach (var popup in MopupService.Instance.PopupStack)
        Print("Popup", popup);
});

static void Print(string kind, Page page)
{
    Console.WriteLine($"{kind}: {page.GetType().FullName}");
    foreach (var line in Texts(page))
        Console.WriteLine("  " + line);
}

static IEnumerable<string> Texts(IVisualTreeElement element)
{
    if (element is VisualElement { IsVisible: false })
        yield break;

    switch (element)
    {
        case Label label when !string.IsNullOrWhiteSpace(label.Text ?? label.FormattedText?.ToString()):
            yield return $"Label: {label.Text ?? label.FormattedText.ToString()}";
            break;
        case Button button when !string.IsNullOrWhiteSpace(button.Text):
            yield return $"Button: {button.Text}";
            break;
    }

    foreach (var child in element.GetVisualChildren())
        foreach (var line in Texts(child))
            yield return line;
}
