#if ANDROID
using Android.OS;
#endif


namespace LanvoBex.ShopApp.Extensions
{
    public static class AppExtension
    {
        /// <summary>
        /// Re-posts itself to the main thread when called off it, so the Activity is always
        /// finished on the UI thread before the process is killed.
        /// </summary>
        public static void ExitApp(this Microsoft.Maui.Controls.Application application)
        {
            if (!Microsoft.Maui.ApplicationModel.MainThread.IsMainThread)
            {
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    application.ExitApp();
                });
                return;
            }
#if ANDROID
            if (MainApplication.CurrentContext is Android.App.Activity activity)
            {
                activity.Finish();
            }
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
#else
            application.Quit();
#endif
        }
    }
}
