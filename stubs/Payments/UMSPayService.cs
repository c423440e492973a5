// Stand-in for the UnionPay (UMS) payment plug-in (Android-only, a billing service): no payment
// client can be opened here, so every payment comes back as "not paid".
using LanvoBex.Mobile.Shared.UMS;

namespace LanvoBex.Mobile.Shared.Services
{
    /// <summary>
    /// 银联商务（UMS）支付，不带 Android 支付插件的平台版本：
    /// 发起的支付按渠道登记为待完成任务，由 <see cref="PayResult"/> 给出结果。
    /// 这里没有可调起的支付客户端，发起即得到“未安装相应的客户端”（未支付）。
    /// </summary>
    public class UMSPayService
    {
        readonly Dictionary<string, TaskCompletionSource<UMSPayResp>> _payTaskCollection = new();

        /// <summary>
        /// 发起支付
        /// </summary>
        public Task<UMSPayResp> UMSPayTaskAsync(UmsPayReq req, CancellationToken cancellationToken = default)
        {
            var task = PushTask(req.PayChannel, new TaskCompletionSource<UMSPayResp>(), cancellationToken);
            Pay(req);
            return task;
        }

        /// <summary>
        /// 支付结果回调
        /// </summary>
        public void PayResult(string channel, string code, string message)
        {
            if (_payTaskCollection.Remove(channel, out var task))
            {
                task.TrySetResult(new UMSPayResp() { ResultCode = code, ResultInfo = message });
            }
        }

        void Pay(UmsPayReq req)
        {
            PayResult(req.PayChannel, UmsPayErrorCode.NotInstallApp, "未安装相应的客户端");
        }

        Task<UMSPayResp> PushTask(string channel, TaskCompletionSource<UMSPayResp> response, CancellationToken cancellationToken)
        {
            cancellationToken.Register(() =>
            {
                if (_payTaskCollection.Remove(channel, out var task))
                {
                    task.TrySetCanceled();
                }
            });
            _payTaskCollection[channel] = response;
            return response.Task;
        }
    }
}
