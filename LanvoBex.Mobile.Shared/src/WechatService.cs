#if ANDROID
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbiz;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Modelpay.Utils;
using Com.Tencent.MM.Opensdk.Openapi;
using LanvoBex.Mobile.Shared.Platforms.Android;
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.Mobile.Shared.Wechat;

namespace LanvoBex.Mobile.Shared
{
    public class WechatService : IWechatService
    {
        private static readonly object locker = new object();

        public string AppId { get; set; }

        /// <summary>
        /// 微信接口调用器实例。
        /// </summary>
        private static IWXAPI api;
        private IWXAPI Api
        {
            get
            {
                lock (locker)
                {
                    if (api == null)
                    {
                        api = WXAPIFactory.CreateWXAPI(Android.App.Application.Context, AppId, false);
                        api.RegisterApp(AppId);
                    }
                }
                return api;
            }
        }

        /// <summary>
        /// 操作结果收集器
        /// </summary>
        private readonly Dictionary<FunctionType, TaskCompletionSource<WechatApiResp>> _taskCollections = new();

        public bool IsAppInstalled => Api.IsWXAppInstalled;

        /// <summary>
        /// 发起打开小程序
        /// </summary>
        /// <param name="req">微信打开小程序请求参数</param>
        /// <param name="cancellationToken">用于取消操作的 CancellationToken</param>
        /// <returns>表示异步操作的任务。</returns>
        public Task<WxMiniProgramResp> LaunchMiniProgramAsync(WxLaunchMiniProgramReq req, CancellationToken cancellationToken = default)
        {
            AssertUniqueTask(FunctionType.MiniProgram);

            var wxReq = new WXLaunchMiniProgram.Req
            {
                UserName = req.UserName,
                Path = req.Path,
                ExtData = req.ExtData,
                MiniprogramType = 0
            };

            if (!Api.SendReq(wxReq))
            {
                return Task.FromException<WxMiniProgramResp>(new InvalidOperationException("发起打开小程序请求失败"));
            }

            return PushTask<WxMiniProgramResp>(FunctionType.MiniProgram, new TaskCompletionSource<WechatApiResp>(), cancellationToken);
        }

        /// <summary>
        /// 断言当前功能类型没有未完成的调用任务。
        /// </summary>
        /// <param name="functionType">微信功能类型。</param>
        /// <exception cref="NotSupportedException" />
        private void AssertUniqueTask(FunctionType functionType)
        {
            if (_taskCollections.ContainsKey(functionType))
            {
                throw new NotSupportedException("已经存在相同的未完成操作，请勿重复发起");
            }
        }

        /// <summary>
        /// 推入新任务。
        /// </summary>
        /// <typeparam name="T">返回类型。</typeparam>
        /// <param name="functionType">微信功能类型。</param>
        /// <param name="response">用于同步操作结果的源对象。</param>
        /// <param name="cancellationToken">用于取消操作的 CancellationToken。</param>
        /// <returns>表示异步操作的任务。</returns>
        async private Task<T> PushTask<T>(FunctionType functionType, TaskCompletionSource<WechatApiResp> response, CancellationToken cancellationToken = default) where T : WechatApiResp
        {
            _taskCollections[functionType] = response;
            using var registration = cancellationToken.Register(() =>
            {
                if (response.TrySetCanceled())
                {
                    PopTask(functionType);
                }
            });

            return await response.Task as T;
        }

        /// <summary>
        /// 弹出并移除任务。
        /// </summary>
        /// <param name="functionType">微信功能类型。</param>
        private void PopTask(FunctionType functionType)
        {
            if (_taskCollections.ContainsKey(functionType))
            {
                _taskCollections.Remove(functionType);
            }
        }

        /// <summary>
        /// 设置任务结果。
        /// </summary>
        /// <param name="functionType">微信功能类型。</param>
        /// <param name="resp">API 响应对象。</param>
        private void TaskResult(FunctionType functionType, WechatApiResp resp)
        {
            if (_taskCollections.TryGetValue(functionType, out var task))
            {
                task.TrySetResult(resp);
                PopTask(functionType);
            }
        }

        public void OnResp(Com.Tencent.MM.Opensdk.Modelbase.BaseResp resp)
        {
            var wxResp = resp.Convert();

            FunctionType functionType = FunctionType.None;
            if (resp.Type == ConstantsAPI.CommandLaunchWxminiprogram)
            {
                functionType = FunctionType.MiniProgram;
            }

            if (wxResp != null)
            {
                TaskResult(functionType, wxResp);
            }
        }
        public void OnReq(Com.Tencent.MM.Opensdk.Modelbase.BaseReq req) { }
    }
}
#endif
