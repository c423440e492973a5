/*
 * Base class that gives page view models navigation helpers, each passing through to RouterHelper.
 * The helpers cover going to the root route, going back one level with "..", navigating by route
 * string or by page type, and a bindable GotoCommand. Navigation by page type checks the page
 * class for an AuthorizeAttribute and sends unauthenticated users to LoginPage, with the same
 * suffix path and arguments. GotoCommand turns navigation failures into an error route or an
 * ErrorPage that carries a status code and the exception message.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Views;
using LanvoBex.Mobile.Framework;
using Microsoft.AspNetCore.Authorization;
using Exception = System.Exception;

namespace LanvoBex.ShopApp.ViewModels;
/// <summary>
/// 带路由跳转的基类页面视图模型 <br/>
/// 所有要有路由跳转功能的页面视图模型继承此类
/// </summary>
public class RouterViewModel : ViewmodelBase
{
    /// <summary>
    /// 前往并清除之前的路由
    /// </summary>
    /// <param name="animate"></param>
    /// <param name="args"></param>
    /// <typeparam name="TPage"></typeparam>
    /// <returns></returns>
    public Task RootToAsync<TPage>(bool animate = true, Dictionary<string, object>? args = null) where TPage : ContentPage
    {
        // Navigates to TPage with "//root/" as the base, unlike RootAsync, which targets "//root"
        // itself.
        return RouterHelper.GotoAsync<TPage>("//root/", animate, args);
    }

    /// <summary>
    /// 清除路由
    /// </summary>
    /// <param name="animate"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public Task RootAsync(bool animate = true, Dictionary<string, object>? args = null)
    {
        return RouterHelper.GotoAsync("//root", animate, args);
    }

    /// <summary>
    /// 返回并设置返回值
    /// </summary>
    /// <param name="args"></param>
    /// <param name="animate"></param>
    public Task UpperAsync(Dictionary<string, object>? args = null, bool animate = true)
    {
        // In Shell routing ".." means one level back, and args go along with that navigation.
        return GotoAsync("..", animate, args);
    }

    /// <summary>
    /// 返回
    /// </summary>
    public Task UpperAsync()
    {
        // Off the UI thread, the call is queued on the main thread and returns at once, so the
        // returned task completes before navigation happens.
        if (!MainThread.IsMainThread)
        {
            MainThread.InvokeOnMainThreadAsync(UpperAsync);
            return Task.CompletedTask;
        }

        return UpperAsync(null, true);
    }

    /// <summary>
    /// 跳转到具体的页面
    /// </summary>
    public Task GotoAsync<T>(string? suffixPath = null, bool animate = true,
        Dictionary<string, object>? args = null) where T : ContentPage
    {
        // Only the presence of the attribute is checked; its policy and roles are not looked at
        // here.
        if (typeof(T).GetCustomAttribute<AuthorizeAttribute>() != null && !IsAuthenticated)
        {
            return RouterHelper.GotoAsync<LoginPage>(suffixPath, animate, args);
        }

        return RouterHelper.GotoAsync<T>(suffixPath, animate, args);
    }

    /// <summary>
    /// 页面切换到指定的目的地路由框
    /// </summary>
    /// <param name="suffixPath"></param>
    /// <param name="args"></param>
    /// <param name="types"></param>
    /// <returns></returns>
    public Task GotoAsync(string? suffixPath = null, Dictionary<string, object>? args = null, params Type[] types)
    {
        return RouterHelper.GotoAsync(suffixPath, args, types);
    }


    /// <summary>
    /// 路由跳转页面
    /// </summary>
    /// <param name="route">跳转的路由<see cref="Routes"/></param>
    /// <param name="animate">是否有动画效果</param>
    /// <param name="args">参数</param>
    /// <returns></returns>
    public Task GotoAsync(string route, bool animate = true, Dictionary<string, object>? args = null)
    {
        return RouterHelper.GotoAsync(route, animate, args);
    }


    /// <summary>
    /// 宿主路径切换命令
    /// </summary>
    public ICommand GotoCommand => new AsyncRelayCommand<object?>(async args =>
    {
        try
        {
            if (args is string route)
            {
                // A plain string is used as the route, with animation and no arguments.
                await GotoAsync(route);
            }
            else if (args is NavigationArgument argument)
            {
                // A NavigationArgument supplies both the route and the arguments; any other
                // parameter type does nothing.
                await GotoAsync(argument.Url, args: argument.Arguments);
            }
        }
        catch (ArgumentException e)
        {
            // An ArgumentException becomes an "error" route with code 404 and the exception
            // message in the query string.
            await GotoAsync($"error?code=404&message={e.Message}");
        }
        catch (Exception e)
        {
            // Any other failure opens ErrorPage with code "500" and the message as arguments. It
            // goes through the typed overload, so the authorization check applies here too.
            // Exceptions thrown by either fallback navigation are not caught.
            await GotoAsync<ErrorPage>(null, args: new Dictionary<string, object>
            {
                { "code", "500" },
                { "message", e.Message }
            });
        }
    });
}
