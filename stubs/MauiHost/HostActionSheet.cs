// Stand-in: the phone's action sheet (what Page.DisplayActionSheet shows). With no phone screen it
// is shown on the console: the choices are written as a line and the user's answer is one line on
// standard input (a choice's text picks it; anything else, or no input at all, means cancel).
using System.Reflection;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.MauiHost;

class HostActionSheet : DispatchProxy
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    // On the phone a page is platform-enabled once its native view exists, and its window's alert
    // manager hands dialogs to the platform (MAUI keeps that part internal); here both are done as a
    // page appears.
    internal static void Install(Application application) => application.PageAppearing += (_, page) =>
    {
        page.IsPlatformEnabled = true;
        foreach (var window in application.Windows)
        {
            var manager = typeof(Window).GetProperty("AlertManager", Hidden)!.GetValue(window);
            var subscription = manager.GetType().GetField("_subscription", Hidden)!;
            if (subscription.GetValue(manager) == null)
                subscription.SetValue(manager, Create(subscription.FieldType, typeof(HostActionSheet)));
        }
    };

    protected override object Invoke(MethodInfo method, object[] args)
    {
        if (args[1] is ActionSheetArguments sheet)
            Answer(sheet);
        return null;
    }

    static async void Answer(ActionSheetArguments sheet)
    {
        var choices = sheet.Buttons.Append(sheet.Destruction).Append(sheet.Cancel).Where(c => c != null).ToList();
        Console.WriteLine($"[ActionSheet] {sheet.Title}: {string.Join("/", choices)}");
        var answer = (await Console.In.ReadLineAsync())?.Trim();
        sheet.SetResult(choices.Contains(answer) ? answer : sheet.Cancel);
    }
}
