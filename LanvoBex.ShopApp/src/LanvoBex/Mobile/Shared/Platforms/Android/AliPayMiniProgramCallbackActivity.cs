/*
 * Receives the return from the payment app through a browsable view intent on its own URL scheme.
 * It reads the errCode and errStr query parameters, passes them to UMSPayService.PayResult after
 * the fixed first argument "04", and then closes itself. Because the activity is single-task, a
 * return that arrives while an instance exists comes through OnNewIntent instead of OnCreate, so
 * both paths call PrepareFinish.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using LanvoBex.ShopApp;

namespace LanvoBex.Mobile.Shared.Platforms.Android
{
    [Activity(Exported = true, TaskAffinity = "com.welnoto.shopApp", LaunchMode = LaunchMode.SingleTask)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "umsAlipay")]
    public class AliPayMiniProgramCallbackActivity : AppCompatActivity
    {
        private const string KeyErrorCode = "errCode";
        private const string KeyErrorMsg = "errStr";

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Intent is not null)
            {
                Intent intent = Intent;
                PrepareFinish(intent);
            }
        }

        protected override void OnNewIntent(Intent? intent)
        {
            base.OnNewIntent(intent);
            if (intent is not null)
            {
                PrepareFinish(intent);
            }
        }

        private void PrepareFinish(Intent intent)
        {
            try
            {
                global::Android.Net.Uri data = intent.Data;
                // A missing URI leaves both values null, and they are passed on as null.
                var errorCode = data?.GetQueryParameter(KeyErrorCode);
                var errorMessage = data?.GetQueryParameter(KeyErrorMsg);

                var umsPayService = ServiceLocator.GetService<UMSPayService>();
                umsPayService.PayResult("04",errorCode,errorMessage);
                this.Finish();

            }
            catch (Exception e)
            {

            }

        }
    }
}
