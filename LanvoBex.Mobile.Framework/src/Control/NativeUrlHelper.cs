/*
 * Helpers for native calls from H5 pages. One dispatches a native request string, by method name,
 * to a registered async method; the other splits a query-style parameter string into a dictionary
 * of decoded values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Control;

/// <summary>
/// H5 原生接口：解析 "native:方法名?参数" 并调用登记的原生方法
/// </summary>
public static class NativeUrlHelper
{
    /// <summary>
    /// 调用 <paramref name="methods"/> 中与 nativeData 方法名同名的方法（参数串, 回调名）；
    /// 不是 native 请求或方法未登记时不做任何处理
    /// </summary>
    public static Task NativeUrlProcesser(Dictionary<string, Func<string, string, Task>> methods, string nativeData, string callback)
    {
        var (funName, paramString) = HybridPlugin.ParseNativeData2Fun(nativeData ?? string.Empty);
        // If the parser yields a null name, or the name is not registered, a completed task is
        // returned, so the caller still has a task to await.
        if (funName != null && methods.TryGetValue(funName, out var method))
        {
            return method(paramString, callback);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// 把 "a=1&amp;b=2" 形式的参数串解析为字典，值做 URL 解码
    /// </summary>
    public static Dictionary<string, string> GetParmDictionary(string parmUrl)
    {
        var dic = new Dictionary<string, string>();
        if (string.IsNullOrEmpty(parmUrl))
        {
            return dic;
        }

        foreach (var pair in parmUrl.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var index = pair.IndexOf('=');
            var key = index < 0 ? pair : pair.Substring(0, index);
            var value = index < 0 ? string.Empty : pair.Substring(index + 1);
            // Later duplicates overwrite earlier keys, and a pair without "=" maps to an empty
            // value. Example: "?a=1&b=x%20y&c" gives a=1, b="x y", c="".
            dic[Uri.UnescapeDataString(key)] = Uri.UnescapeDataString(value);
        }

        return dic;
    }
}
