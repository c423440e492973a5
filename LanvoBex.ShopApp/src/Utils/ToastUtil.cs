/*
 * Adds a string extension that builds a CommunityToolkit toast with the given duration and font
 * size, then shows it.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;

namespace LanvoBex.ShopApp.Utils;

/// <summary>
/// 消息提示工具类
/// </summary>
public static class ToastUtil
{
    /// <summary>
    /// 显示 Toast
    /// </summary>
    /// <param name="message">消息</param>
    /// <param name="duration">显示的时长</param>
    /// <param name="fontSize">指定字体</param>
    /// <param name="cancellationToken">取消事件标记</param>
    public static async Task Toast(this string message, ToastDuration duration = ToastDuration.Short, float fontSize = 14,
        CancellationToken cancellationToken = default)
    {
        IToast toast = CommunityToolkit.Maui.Alerts.Toast.Make(message, duration, fontSize);
        // Off the main thread, showing the toast is marshalled onto it and awaited, so callers on
        // any thread can use this.
        if (MainThread.IsMainThread)
        {
            await toast.Show(cancellationToken);
        }
        else
        {
            await MainThread.InvokeOnMainThreadAsync(() => toast.Show(cancellationToken));
        }
    }
}
