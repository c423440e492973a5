#if ANDROID
using Android.Content;
using Com.Pelvotor.Mobile.Portal.Android.Utils;
using Com.Pelvotor.Pppay.Unify;
using Java.Lang;
using LanvoBex.Mobile.Shared.UMS;
using UPayBinding;

namespace LanvoBex.Mobile.Shared
{
    class UmsPayListener : Java.Lang.Object, IUnifyPayListener
    {
        System.Action<string?, string?> _result;

        public UmsPayListener(System.Action<string?, string?> result)
        {
            _result = result;
        }

        public void OnResult(string? p0, string? p1)
        {
            _result?.Invoke(p0, p1);
        }
    }



    public class UMSPayService : Java.Lang.Object
    {
        Func<Context> _currContextFunc;
        Context CurrentContext => _currContextFunc?.Invoke();

        UnifyPayPlugin PayPlugin { get; set; }

        System.Collections.Generic.Dictionary<string, TaskCompletionSource<UMSPayResp>> _payTaskCollection = new();

        public UMSPayService(Func<Context> currContextFunc)
        {
            _currContextFunc = currContextFunc;
        }

        void OnUPayResult(string? code, string? message)
        {
            PayResult("04", code, message);
        }

        bool CheckPayPlugin(out UnifyPayPlugin payPlugin)
        {
            if (CurrentContext is Android.App.Activity)
            {
                if (PayPlugin == null)
                {
                    PayPlugin = UnifyPayPlugin.GetInstance(CurrentContext);
                    PayPlugin.SetListener(new UmsPayListener(OnUPayResult));
                }
                payPlugin = PayPlugin;
                return true;
            }
            payPlugin = null;
            return false;
        }
        void InitPayPlugin()
        {
            var payPlugin = UnifyPayPlugin.GetInstance(CurrentContext);
            payPlugin.SetListener(new UmsPayListener(OnUPayResult));
        }

        void Pay(UmsPayReq req)
        {
            UnifyPayRequest request = new UnifyPayRequest();
            request.PayChannel = req.PayChannel;
            request.PayData = req.PayRequest;
            if (!CheckPayPlugin(out var payPlugin))
            {
                if (_payTaskCollection.TryGetValue(req.PayChannel, out var task))
                {
                    task.TrySetException(new System.InvalidOperationException("Current context is not an Activity."));
                    PopTask(req.PayChannel);
                }
                return;
            }

            payPlugin.SendPayRequest(request);
        }

        /// <summary>
        /// 推入新任务。
        /// </summary>
        /// <param name="functionType">支付渠道。</param>
        /// <param name="response">用于同步操作结果的源对象。</param>
        /// <param name="cancellationToken">用于取消操作的 CancellationToken。</param>
        /// <returns>表示异步操作的任务。</returns>
        Task<UMSPayResp> PushTask(string functionType, TaskCompletionSource<UMSPayResp> response, CancellationToken cancellationToken = default)
        {
            cancellationToken.Register(() =>
            {
                if (response.TrySetCanceled())
                {
                    PopTask(functionType);
                }
            });
            _payTaskCollection[functionType] = response;
            return response.Task;
        }

        /// <summary>
        /// 弹出并移除任务。
        /// </summary>
        /// <param name="functionType">支付渠道。</param>
        void PopTask(string functionType)
        {
            if (_payTaskCollection.ContainsKey(functionType))
            {
                _payTaskCollection.Remove(functionType);
            }
        }

        /// <summary>
        /// 设置任务结果。
        /// </summary>
        /// <param name="functionType">支付渠道。</param>
        /// <param name="resp">支付响应对象。</param>
        void TaskResult(string functionType, UMSPayResp resp)
        {
            if (_payTaskCollection.TryGetValue(functionType, out var task))
            {
                task.TrySetResult(resp);
                PopTask(functionType);
            }
        }

        /// <summary>
        /// 发起支付
        /// </summary>
        /// <param name="req">支付请求参数</param>
        /// <param name="cancellationToken">用于取消操作的 CancellationToken</param>
        /// <returns>表示异步操作的任务。</returns>
        public Task<UMSPayResp> UMSPayTaskAsync(UmsPayReq req, CancellationToken cancellationToken = default)
        {
            var task = PushTask(req.PayChannel, new TaskCompletionSource<UMSPayResp>(), cancellationToken);
            Pay(req);
            return task;
        }

        /// <summary>
        /// 支付结果回调
        /// </summary>
        /// <param name="channel">支付渠道</param>
        /// <param name="code">结果代码</param>
        /// <param name="message">结果信息</param>
        public void PayResult(string channel, string code, string message)
        {
            TaskResult(channel, new UMSPayResp() { ResultCode = code, ResultInfo = message });
        }
    }
}
#endif
