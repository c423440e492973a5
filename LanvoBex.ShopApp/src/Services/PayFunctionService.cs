/*
 * Receives a WeChat service and a UMS pay service through its constructor and keeps both in
 * private fields.
 */
using LanvoBex.Mobile.Shared;
using LanvoBex.Mobile.Shared.Services;

namespace LanvoBex.ShopApp.Services;

public class PayFunctionService
{

    private IWechatService _wechatService;
    private UMSPayService _umsPayService;

    public PayFunctionService(IWechatService wechatService, UMSPayService umsPayService)
    {
        _wechatService = wechatService;
        _umsPayService = umsPayService;
    }
}
