/*
 * Android activity registered under a fixed component name that receives WeChat SDK intents and
 * hands them to the IWXAPI handler, with itself as the event handler. It forwards incoming
 * requests to IWechatService.
 */
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Openapi;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using LanvoBex.ShopApp.Services;
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.Mobile.Framework;
using System;

namespace LanvoBex.ShopApp.wxapi;

[Activity(
    Name = "com.welnoto.shopApp.wxapi.WXEntryActivity",
    Exported = true,
    LaunchMode = LaunchMode.SingleTask,
    Theme = "@android:style/Theme.Translucent.NoTitleBar",
    TaskAffinity = "com.welnoto.shopApp")]
public class WXEntryActivity : AndroidX.AppCompat.App.AppCompatActivity, IWXAPIEventHandler
{
    IWXAPI _api;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        _api = WXAPIFactory.CreateWXAPI(this, "YOUR_WECHAT_APP_ID");
        // Failures while handling the first intent are tracked instead of crashing creation;
        // OnNewIntent has no such guard.
        try
        {
            _api.HandleIntent(Intent, this);
        }
        catch (Exception ex)
        {
            ex.Track();
        }
    }

    /// <summary>
    /// With SingleTask launch mode, later intents reach this same instance here instead of creating
    /// a new activity.
    /// </summary>
    protected override void OnNewIntent(Intent intent)
    {
        base.OnNewIntent(intent);
        _api.HandleIntent(intent, this);
    }

    public void OnReq(BaseReq req)
    {
        var service = ServiceLocator.GetService<IWechatService>(false);
        service.OnReq(req);
    }
}
