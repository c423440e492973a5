using System;
using LanvoBex.Mobile.Framework.Droid.Implementation;
using Microsoft.Extensions.DependencyInjection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Com.Amap.Api.Location;
using Com.Amap.Api.Maps;
using LanvoBex.ShopApp.Context;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Android.ALocation;
using LanvoBex.Mobile.Framework.Controller;
using LanvoBex.Mobile.Framework.Droid;
using LanvoBex.Mobile.Framework.Helper;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using ZXing.Net.Maui;

namespace LanvoBex.ShopApp
{
    [global::Android.App.ApplicationAttribute(Theme = "@style/SplashTheme")]
    public class MainApplication : MauiApplication, IFrameworkAndroidApplication, Application.IActivityLifecycleCallbacks
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        public override void OnCreate()
        {
            // Crash and analytics tracking starts before anything else so failures during the rest
            // of start-up are reported.
            AppCenter.Start("<appcenter-app-secret>", typeof(Analytics), typeof(Crashes));
#if DEBUG
            WebView.SetWebContentsDebuggingEnabled(true);
#endif
            WPlatform.Init(new WPlatform.Configraution
            {
                LocationFactory = new LanvoBex.Mobile.Framework.Android.ALocation.LocationFactory()
            });
            // The map and location privacy consent must be declared before any map or location
            // client is created, otherwise those clients refuse to initialise.
            AMapLocationClient.UpdatePrivacyShow(this, true, true);
            AMapLocationClient.UpdatePrivacyAgree(this, true);
            MapsInitializer.UpdatePrivacyShow(this, true, true);
            MapsInitializer.UpdatePrivacyAgree(this, true);
            // The MAUI app is built inside base.OnCreate, so the platform and consent setup above
            // is already in place when start-up code runs.
            base.OnCreate();
            // Set only after base.OnCreate, so anything resolving CurrentContext while the MAUI
            // app is being built still sees null.
            CurrentContext = this;
            // From here on CurrentContext and CurrentActivity follow the most recently created,
            // started or resumed activity.
            RegisterActivityLifecycleCallbacks(this);
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

        // This property returns a system Context object.
        public static Android.Content.Context CurrentContext { get; private set; }

        // Implementation of the IActivityLifecycleCallbacks
        // interface methods:
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            // Destroyed, paused and stopped activities are never cleared, so after the last
            // activity closes this still points at it.
            CurrentContext = activity;
            CurrentActivity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CurrentContext = activity;
            CurrentActivity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CurrentContext = activity;
            CurrentActivity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public Activity CurrentActivity { get; private set; }
    }
}
