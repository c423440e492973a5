/*
 * Connects a HybridWebView to an ordinary .NET object. Each native event whose data starts with
 * "native:" is split into a method name and an optional parameter string. The public instance
 * method of that name on the hook object is found by reflection, the parameter is converted to
 * that method's first parameter type, and the method is called on the main thread. Results, errors
 * and exceptions are wrapped as HybridResponse objects and sent back as a JavaScript call to the
 * function named by the event's callback. Bind creates and subscribes a plugin, and Dispose
 * unsubscribes it and drops the web view.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Core.Json;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using HybridWebView = LanvoBex.Mobile.Framework.Control.HybridWebView;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 混合插件<br /> Hybrid插件，用于解析Hybrid的事件，并自动反射调用对应的Native方法。
    /// <br />Native方法必须为public的，方法签名为：方法名()、方法名(param)、方法名(callBackName)、
    /// <br />方法名(param, callBackName)、<br /> xxxx(参数的类型为string/int/long/double/decimal/float/datetime/自定义类型)
    /// <br />两个参数，第二个必须为string类型
    /// </summary>
    public class HybridPlugin : IDisposable
    {
        /// <summary>
        /// The object whose public instance methods the page can call; any type works, because
        /// lookup uses the runtime type.
        /// </summary>
        private object _hook;
        /// <summary>
        /// Dispose sets this to null, and both CallbackResponse overloads return early for a null
        /// web view, so a disposed plugin sends no replies.
        /// </summary>
        private HybridWebView _webView;

        private HybridPlugin(object hook, HybridWebView webView)
        {
            _hook = hook;
            _webView = webView;
            // After this subscription, every plugin made by Bind handles events until Dispose
            // removes this same handler.
            webView.NativeEventHandler += OnNativeEvent;
        }

        /// <summary>
        /// Steps run in this order: parse, look up the method, check its signature, convert the
        /// parameter, invoke by one of four paths (callback-taking, void, Task, any other return),
        /// then reply. Most early exits reply with an error only when the event carries a callback.
        /// </summary>
        private async void OnNativeEvent(object sender, NativeProcessorEventArg arg)
        {
            // When the event arrives off the UI thread, the handler posts itself to the main
            // thread and returns, so hook methods and script evaluation run there.
            var mainContext = await Device.GetMainThreadSynchronizationContextAsync();
            if (mainContext != System.Threading.SynchronizationContext.Current)
            {
                Device.BeginInvokeOnMainThread(() => OnNativeEvent(sender, arg));
                return;
            }

            // Data without the "native:" prefix gives a null name and is dropped with no reply.
            var (funName, paramString) = ParseNativeData2Fun(arg.NativeData);
            if (funName == null)
                return;
            ParameterInfo? paramInfo = null;
            ParameterInfo? callbackInfo = null;
            MethodInfo? method = null;
            try
            {
                // GetMethod throws AmbiguousMatchException when the hook has several overloads
                // with this name; the exception is swallowed and handled as "method not found".
                method = _hook.GetType().GetMethod(funName,
                    BindingFlags.Instance | BindingFlags.Public);
            }
            catch (Exception e)
            {
                // ignored
            }

            if (method == null)
            {
                if (arg.Callback != null)
                {
                    CallbackResponse(_webView, arg.Callback, HybridResponse.Error($"没有找到{funName}对应的Native方法！"));
                }

                return;
            }

            // A method may have zero, one or two parameters; three or more are rejected.
            var methodParamInfos = method.GetParameters();
            if (methodParamInfos.Length > 2)
            {
                if (arg.Callback != null)
                {
                    CallbackResponse(_webView, arg.Callback, HybridResponse.Error($"{funName}的Native方法参数过多！"));
                }

                return;
            }

            if (methodParamInfos.Length > 0)
            {
                paramInfo = methodParamInfos[0];
                if (methodParamInfos.Length > 1)
                {
                    // IsAssignableFrom(typeof(string)) is true for string or object, so the second
                    // parameter must be able to hold the callback name.
                    if (!methodParamInfos[1].ParameterType.IsAssignableFrom(typeof(string)))
                    {
                        if (arg.Callback != null)
                        {
                            CallbackResponse(_webView, arg.Callback,
                                HybridResponse.Error($"{funName}的Native方法第二个参数必须为string！"));
                        }

                        return;
                    }

                    callbackInfo = methodParamInfos[0];
                }
            }

            // The raw string is what a string- or object-typed parameter receives, and what any
            // other type receives when the string is null or empty.
            object? param = paramString;
            if (paramInfo != null)
            {
                var paramType = paramInfo.ParameterType;

                if (!paramType.IsAssignableFrom(typeof(string)))
                {
                    if (!string.IsNullOrEmpty(paramString))
                    {
                        // Each test asks whether the parameter type can hold the tried type, so an
                        // int? parameter also takes this branch.
                        if (paramType.IsAssignableFrom(typeof(int)))
                        {
                            // A failed parse is not reported. For example, "abc" for an int
                            // parameter leaves intV at 0, and the method is called with 0. The
                            // other numeric branches behave the same way, and DateTime falls back
                            // to DateTime.MinValue.
                            int.TryParse(paramString, out int intV);
                            param = intV;
                        }
                        else if (paramType.IsAssignableFrom(typeof(long)))
                        {
                            long.TryParse(paramString, out long lV);
                            param = lV;
                        }
                        else if (paramType.IsAssignableFrom(typeof(double)))
                        {
                            double.TryParse(paramString, out double dV);
                            param = dV;
                        }
                        else if (paramType.IsAssignableFrom(typeof(decimal)))
                        {
                            decimal.TryParse(paramString, out decimal dV);
                            param = dV;
                        }
                        else if (paramType.IsAssignableFrom(typeof(float)))
                        {
                            float.TryParse(paramString, out float fV);
                            param = fV;
                        }
                        else if (paramType.IsAssignableFrom(typeof(DateTime)))
                        {
                            DateTime.TryParse(paramString, out DateTime dV);
                            param = dV;
                        }
                        else
                        {
                            try
                            {
                                // Any other type is read as JSON, for example {"id":1} into a
                                // class with an Id property. On failure the reply is an Exception
                                // response carrying the serializer's message.
                                param = JsonConvert.DeserializeObject(paramString, paramType);
                            }
                            catch (Exception e)
                            {
                                if (arg.Callback != null)
                                {
                                    CallbackResponse(_webView, arg.Callback,
                                        HybridResponse.Exception(new Exception("反序列化参数失败！\n" + e.Message)));
                                }

                                return;
                            }
                        }
                    }
                }
            }

            // For two-parameter methods the method receives the callback name, and no success
            // reply is sent here; only an exception from the call produces a reply.
            if (callbackInfo != null)
            {
                try
                {
                    // Invoke wraps exceptions thrown inside the method in
                    // TargetInvocationException, so the reply carries the wrapper's message.
                    method.Invoke(_hook, new object?[] { param, arg.Callback });
                }
                catch (Exception e)
                {
                    if (arg.Callback != null)
                    {
                        CallbackResponse(_webView, arg.Callback, HybridResponse.Exception(new Exception(e.Message ?? "")));
                    }
                }
            }
            else
            {
                var returnType = method.ReturnType;
                // typeof(void) is assignable only from itself, so only void methods take this
                // branch; they get a bare success reply once they return.
                if (returnType.IsAssignableFrom(typeof(void)))
                {
                    try
                    {
                        if (paramInfo != null)
                        {
                            method.Invoke(_hook, new object?[] { param });
                        }
                        else
                        {
                            method.Invoke(_hook, new object?[] { });
                        }

                        if (arg.Callback != null)
                        {
                            CallbackResponse(_webView, arg.Callback, HybridResponse.Succeed());
                        }
                    }
                    catch (Exception e)
                    {
                        CallbackResponse(_webView, arg.Callback, HybridResponse.Exception(new Exception(e.Message ?? "")));
                    }
                }
                else if (returnType.IsAssignableFrom(typeof(Task)) ||
                         returnType.IsSubclassOf(typeof(Task)))
                {
                    // Task<T> derives from Task, which is why the IsSubclassOf test is needed. T
                    // is kept only to decide whether a result is read.
                    Type? retrunType = null;
                    if (returnType.GetGenericArguments().Length != 0)
                    {
                        retrunType = returnType.GetGenericArguments()[0];
                    }

                    Task? task;
                    if (paramInfo != null)
                    {
                        // If the invoked method returns null here, no reply is sent at all.
                        task = method.Invoke(_hook, new object?[] { param }) as Task;
                    }
                    else
                    {
                        task = method.Invoke(_hook, new object?[] { }) as Task;
                    }

                    if (task != null)
                    {
                        try
                        {
                            // The await resumes on the captured main-thread context, so the reply
                            // is also evaluated on the UI thread.
                            await task;
                            if (arg.Callback != null)
                            {
                                if (retrunType != null)
                                {
                                    // The result is read through the runtime type's Result
                                    // property. For example, a Task<int> that completes with 5
                                    // replies with Data 5.
                                    var property = task.GetType().GetProperty("Result");
                                    if (property != null)
                                    {
                                        object? result = property.GetValue(task);
                                        CallbackResponse(_webView, arg.Callback, HybridResponse.Succeed(result));
                                        return;
                                    }
                                }

                                CallbackResponse(_webView, arg.Callback, HybridResponse.Succeed());
                            }
                        }
                        catch (Exception e)
                        {
                            CallbackResponse(_webView, arg.Callback!,
                                HybridResponse.Exception(new Exception(e.Message ?? "")));
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Any other return type, including a null value, becomes the Data of a
                        // success reply.
                        object? returnValue = method.Invoke(_hook, paramInfo == null ? Array.Empty<object>() : new[] { param });
                        if (arg.Callback != null)
                        {
                            CallbackResponse(_webView, arg.Callback, HybridResponse.Succeed(returnValue));
                        }
                    }
                    catch (Exception e)
                    {
                        CallbackResponse(_webView, arg.Callback, HybridResponse.Exception(new Exception(e.Message ?? "")));
                    }
                }
            }
        }

        /// <summary>
        /// Handles every reply whose static type is HybridResponse&lt;object&gt;. A string Data is
        /// inserted verbatim as the script argument instead of the serialized Code/Message object.
        /// For example, Data {"a":1} becomes window.cb({"a":1}).
        /// </summary>
        private static async void CallbackResponse(WebView webView, string callback, HybridResponse<object> response)
        {
            if (webView == null) return;
            if (string.IsNullOrWhiteSpace(callback))
            {
                return;
            }

            var responseDataJson = response.Data switch
            {
                string strV => strV,
                _ => DeviceInfo.Platform == DevicePlatform.iOS
                    ? JsonConvert.SerializeObject(response,
                        new LongToStringConverter(), new StringLinebreakConverter())
                    : JsonConvert.SerializeObject(response,
                        new LongToStringConverter())
            };

            string callbackContent;
            // A name without the "window." prefix (checked case-insensitively) gets it added:
            // "onResult" becomes window.onResult(...), while "window.app.done" is used as given.
            if (!callback.StartsWith("window.", StringComparison.OrdinalIgnoreCase))
                callbackContent =
                    $"window.{callback}({responseDataJson})";
            else
            {
                callbackContent =
                    $"{callback}({responseDataJson})";
            }

            try
            {
                // The evaluation result and any exception are only written to debug output;
                // nothing reaches the caller.
                var result = await webView.EvaluateJavaScriptAsync(callbackContent);
                System.Diagnostics.Debug.WriteLine(result);
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception);
            }
        }

        /// <summary>
        /// Used for error, exception and bare success replies. Unlike the generic overload, it
        /// neither adds "window." nor checks for an empty callback name.
        /// </summary>
        private static async void CallbackResponse(WebView webView, string? callback, HybridResponse response)
        {
            if (webView == null) return;
            // On iOS, StringLinebreakConverter is added to the serializer, as in the generic
            // overload.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await webView.EvaluateJavaScriptAsync(
                    $"{callback}({JsonConvert.SerializeObject(response, new LongToStringConverter(), new StringLinebreakConverter())})").IgnoreExceptionAsync();
            }
            else
            {
                await webView.EvaluateJavaScriptAsync(
                    $"{callback}({JsonConvert.SerializeObject(response, new LongToStringConverter())})").IgnoreExceptionAsync();
            }
        }

        /// <summary>
        /// 绑定钩子处理插件
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="webView"></param>
        /// <returns></returns>
        public static HybridPlugin Bind(object hook, HybridWebView webView)
        {
            return new HybridPlugin(hook, webView);
        }

        /// <summary>
        /// parse url to fun and parameter
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static (string?, string?) ParseNativeData2Fun(string url)
        {
            // The prefix test is case-sensitive. For example, "native:getUser?{"id":1}" puts '?'
            // at 14, so the name is Substring(7, 7) = "getUser", and the parameter starts at 6+2+7
            // = 15, giving {"id":1}. Without '?', the whole remainder is the name and the
            // parameter is null.
            if (url.StartsWith("native:"))
            {
                //去掉协议名"native:xxx"
                int i = url.IndexOf("?", StringComparison.Ordinal);
                string funName = url.Substring("native:".Length,
                    i >= "native:".Length ? i - "native:".Length : url.Length - "native:".Length);
                string? paramStr = null;
                if (i > 0)
                {
                    // "native".Length + 2 equals the prefix length plus one, so the parameter
                    // starts just after the '?'.
                    paramStr = url.Substring("native".Length + 2 + funName.Length);
                }

                return (funName, paramStr);
            }

            return (null, null);
        }

        public void Dispose()
        {
            // Removes the same delegate added in the constructor; later events no longer reach
            // this plugin.
            _webView.NativeEventHandler -= OnNativeEvent;
            _webView = null;
        }
    }

    /// <summary>
    /// 响应
    /// </summary>
    public class HybridResponse
    {
        /// <summary>
        /// 响应代码
        /// </summary>
        public ResponseCode Code { get; private set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string? Message { get; private set; }

        /// <summary>
        /// 成功结果
        /// </summary>
        /// <returns></returns>
        public static HybridResponse Succeed()
        {
            return new HybridResponse() { Code = ResponseCode.Succeed, Message = "成功！" };
        }

        /// <summary>
        /// 成功结果
        /// </summary>
        /// <returns></returns>
        public static HybridResponse<D> Succeed<D>(D data)
        {
            // When D is object, as with the plugin's results, the generic CallbackResponse
            // overload handles the reply.
            return new HybridResponse<D>() { Code = ResponseCode.Succeed, Message = "成功！", Data = data };
        }

        /// <summary>
        /// 错误结果
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static HybridResponse Error(string errorMessage)
        {
            return new HybridResponse() { Code = ResponseCode.Error, Message = errorMessage };
        }

        /// <summary>
        /// 异常
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static HybridResponse Exception(Exception exception)
        {
            return new HybridResponse() { Code = ResponseCode.Exception, Message = exception.Message };
        }
    }

    /// <summary>
    /// 响应
    /// </summary>
    /// <typeparam name="D"></typeparam>
    public class HybridResponse<D> : HybridResponse
    {
        /// <summary>
        /// 数据
        /// </summary>
        public D? Data { get; set; }
    }
}
