/*
 * Launcher activity that hosts the MAUI app under the splash theme and lets popups take the back
 * button first.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Core.View;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Context;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Droid.Implementation;
using AppContext = LanvoBex.ShopApp.Context.AppContext;

namespace LanvoBex.ShopApp;

/// <summary>
/// The listed configuration changes are handled without recreating the activity.
/// </summary>
[Activity(Theme = "@style/SplashTheme", MainLauncher = true,
    Name = "com.welnoto.shopApp.MainActivity",
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.Density |
                           ConfigChanges.SmallestScreenSize | ConfigChanges.ScreenLayout | ConfigChanges.UiMode)]
public class MainActivity : Microsoft.Maui.MauiAppCompatActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
    }

    public override void OnBackPressed()
    {
        // A true result means the popup layer took the press, so default back handling is skipped.
        if (AndroidMopups.SendBackPressed(() => { }))
        {
            return;
        }

        base.OnBackPressed();
    }
}
