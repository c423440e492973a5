using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using Microsoft.Maui.Networking;
using Mopups.Pages;
using Mopups.Services;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LanvoBex.ShopApp;

/// <summary>
/// 公共导航辅助类
/// <para/>Application 程序集作用域内类型
/// </summary>
internal static class NavigationHelper
{
    private static int _navigationSeed = 0;

    #region 9✨大方法组合
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="popLast">是否要Pop出界面</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async void PushPage<TPage>(Func<TPage> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushPageAsync(pageFactory, animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async void PushPage<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        // The async factory is adapted to the Func<TPage> shape the shared worker expects. It is
        // invoked inside the gate.
        await InternalPushPageAsync(() => AsyncHelper.RunSync(pageFactory), animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async void PushPage<TPage>(TPage page, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushPageAsync(() => page, animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="popLast">是否要Pop出界面</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async System.Threading.Tasks.Task PushPageAsync<TPage>(Func<TPage> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushPageAsync(pageFactory, animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async System.Threading.Tasks.Task PushPageAsync<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushPageAsync(() => AsyncHelper.RunSync(pageFactory), animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    [Obsolete("统一使用Route做导航，不再使用该方案导航")]
    public static async System.Threading.Tasks.Task PushPageAsync<TPage>(TPage page, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushPageAsync(() => page, animated, popLast, pushedAction, sourceMethod, sourceFile);//try-catch
    }


    /// <summary>
    /// Shared worker for every page-push overload. A tap that arrives while another push is running
    /// is dropped, not queued, and failures are tracked rather than rethrown.
    /// </summary>
    private static async System.Threading.Tasks.Task InternalPushPageAsync<TPage>(Func<TPage> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, string sourceMethod = null, string sourceFile = null) where TPage : Page
    {
        //多次快速点击做处理
        if (Interlocked.Exchange(ref _navigationSeed, 1) > 0)
        {
            return;
        }

        // This stays null if the factory throws, which also skips the page tracking below.
        TPage page = default;
        try
        {
            page = pageFactory();
            // Every page pushed here hides the navigation bar and the Shell tab bar, whatever the
            // caller wants.
            NavigationPage.SetHasNavigationBar(page, false);
            Shell.SetTabBarIsVisible(page, false);
            var navigation = Microsoft.Maui.Controls.Application.Current.MainPage.Navigation;
            if (popLast)
            {
                // This swaps out the current page: the new page is slipped under the top one, then
                // the top one is popped, so it animates as a back transition. The stack must hold
                // at least one page, or indexing Count - 1 throws.
                var fromPage = navigation.NavigationStack;
                var lastPage = fromPage[fromPage.Count - 1];

                navigation.InsertPageBefore(page, lastPage);
                // The animated flag is not passed here, so the swap always uses the default
                // PopAsync animation.
                await navigation.PopAsync();
            }
            else
            {
                await navigation.PushAsync(page, animated);
            }

            // This runs only after the push or swap completes. An exception thrown here is tracked
            // as a navigation failure, but the page is already on screen.
            pushedAction?.Invoke();//只在成功的时候触发回调
        }
        catch (Exception ex)
        {
            var extra = new Dictionary<string, string>
            {
                ["PageName"] = typeof(TPage).FullName,
                ["SourceMethod"] = sourceMethod,
                ["SourceFile"] = sourceFile,
                ["NetworkAccess"] = Connectivity.NetworkAccess.ToString(),
            };
            ex.Track(extra);
        }
        finally
        {
            // The gate is released in finally so a failed push cannot lock out all later
            // navigation.
            Interlocked.Exchange(ref _navigationSeed, 0);
        }

        if (page == null)
            return;
        // Tracking runs after the gate is released, so its cost does not delay the next tap.
        TrackPage(page, "Page", sourceFile);
    }
    /// <summary>
    /// 移除当前所有导航子页面到根目录
    /// </summary>
    /// <returns></returns>
    public static Task PopToRootAsync()
    {
        var currentPage = Microsoft.Maui.Controls.Application.Current.MainPage;
        return currentPage.Navigation.PopToRootAsync();
    }
    /// <summary>
    /// 移除顶部开始的N个，到根部为止
    /// </summary>
    /// <param name="deepth">移除深度（导航栈以下）</param>
    /// <param name="fromStack">距离顶部开始移除的界面数 STACK-1</param>
    public static void RemovePageToRoot(int deepth = int.MaxValue, int fromStack = 0)
    {
        var currentPage = Microsoft.Maui.Controls.Application.Current.MainPage;
        // This is the number of pages that may be removed. Example: with 5 pages on the stack and
        // fromStack 0, length is 4. With deepth 2 it becomes 2, so the top two pages are removed.
        // A deepth of 0 or less keeps the full length.
        int length = currentPage.Navigation.NavigationStack.Count - fromStack - 1;
        if (deepth > 0 && deepth < length)
            length = deepth;
        // The target is the page fromStack positions below the top. It is re-read after each
        // removal, because the stack shifts down.
        var root = currentPage.Navigation.NavigationStack[currentPage.Navigation.NavigationStack.Count - 1 - fromStack];
        // The loop never removes MainPage itself. The two MainPage checks compare against the same
        // object.
        while (length > 0 && root != null && root != currentPage && root != Microsoft.Maui.Controls.Application.Current.MainPage)
        {
            currentPage.Navigation.RemovePage(root);
            root = currentPage.Navigation.NavigationStack[currentPage.Navigation.NavigationStack.Count - 1 - fromStack];
            length--;
        }
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="popToRoot">移除所有导航栈界面</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async void PopPage(bool animated = true, bool popToRoot = false, Func<Page, Task>? afterAction = null)
    {
        await PopPageAsync(animated, popToRoot, afterAction);
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="popToRoot">移除所有导航栈界面</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async System.Threading.Tasks.Task PopPageAsync(bool animated = true, bool popToRoot = false, Func<Page, Task>? afterAction = null)
    {
        try
        {
            var currentPage = Microsoft.Maui.Controls.Application.Current.MainPage;
            // An empty stack means there is nothing to pop, so the method returns quietly.
            if (currentPage.Navigation.NavigationStack.Count <= 0) return;//不是导航页面，直接返回
            if (popToRoot)
            {
                // popToRoot skips afterAction and disposal entirely.
                await currentPage.Navigation.PopToRootAsync(animated);
                return;
            }
            var popPage = await currentPage.Navigation.PopAsync(animated);

            // The callback gets the popped page before it is disposed, so it can still read that
            // page's state.
            if (afterAction != null)
                await afterAction(popPage);
            (popPage as IDisposable)?.Dispose();
        }
        catch (Exception ex)
        {
            // Pop failures are only tracked. Callers awaiting this never see an exception.
            ex.Track();//try-catch IoC
        }
    }

    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="popLast">是否要Pop出界面</param>
    /// <param name="pushedAction">界面显示之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async void PushModal<TPage>(Func<TPage> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(pageFactory, animated, pushedAction, sourceMethod, sourceFile);
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async void PushModal<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(() => AsyncHelper.RunSync(pageFactory), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async void PushModal<TPage>(TPage page, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(() => page, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }


    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushModalAsync<TPage>(bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page, new()
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushModalAsync(() => new TPage(), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="configure">页面初始化后的操作，内部无异常捕获</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushModalAsync<TPage>(Action<TPage> configure, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page, new()
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushModalAsync(() =>
        {
            var page = new TPage();
            configure?.Invoke(page);
            return page;
        }, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushModalAsync<TPage>(Func<TPage> pageFactory, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(pageFactory, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async Task PushModalAsync<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(() => AsyncHelper.RunSync(pageFactory), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async Task PushModalAsync<TPage>(TPage page, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : Page
    {
        await InternalPushModalAsync(() => page, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    //----------------
    private static async Task InternalPushModalAsync<TPage>(Func<TPage> pageFactory, bool animated = true, Action? pushedAction = null, string sourceMethod = null, string sourceFile = null) where TPage : Page
    {
        //多次快速点击做处理
        if (Interlocked.Exchange(ref _navigationSeed, 1) > 0)
        {
            return;
        }

        TPage page = default;
        try
        {
            page = pageFactory();
            // Unlike page pushes, modal pushes leave the bar settings untouched and record no
            // TrackPage event.
            await Microsoft.Maui.Controls.Application.Current.MainPage.Navigation.PushModalAsync(page, animated);

            pushedAction?.Invoke();//只在成功的时候触发回调
        }
        catch (Exception ex)
        {
            var extra = new Dictionary<string, string>
            {
                ["PageName"] = typeof(TPage).FullName,
                ["SourceMethod"] = sourceMethod,
                ["SourceFile"] = sourceFile,
                ["NetworkAccess"] = Connectivity.NetworkAccess.ToString(),
            };
            ex.Track(extra);
        }
        finally
        {
            Interlocked.Exchange(ref _navigationSeed, 0);
        }
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async void PopModal(bool animated = true, Func<Page, Task>? afterAction = null)
    {
        await PopModalAsync(animated, afterAction);
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async Task PopModalAsync(bool animated = true, Func<Page, Task>? afterAction = null)
    {
        try
        {
            var navigation = Microsoft.Maui.Controls.Application.Current.MainPage.Navigation;
            // With no modal open, the method returns without touching the navigation stack.
            if (navigation.ModalStack.Count <= 0) return;//不是导航页面，直接返回
            var popPage = await navigation.PopModalAsync(animated);
            if (afterAction != null)
                await afterAction(popPage);

            (popPage as IDisposable)?.Dispose();
        }
        catch (Exception ex)
        {
            ex.Track();//try-catch IoC
        }
    }

    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="popLast">是否要Pop出界面</param>
    /// <param name="pushedAction">界面显示之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async void PushPopup<TPage>(Func<TPage> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(pageFactory, animated, pushedAction, sourceMethod, sourceFile);
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="popLast"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async void PushPopup<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, bool popLast = false, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(() => AsyncHelper.RunSync(pageFactory), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送界面 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async void PushPopup<TPage>(TPage page, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(() => page, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }


    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushPopupAsync<TPage>(bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage, new()
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushPopupAsync(() => new TPage(), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="configure">页面初始化后的操作，内部无异常捕获</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushPopupAsync<TPage>(Action<TPage> configure, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage, new()
    {
        //在页面 Pushed 之后执行的操作
        await InternalPushPopupAsync(() =>
        {
            var page = new TPage();
            configure?.Invoke(page);
            return page;
        }, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="pageFactory">页面工厂格式化器</param>
    /// <param name="animated">是否需要动画效果</param>
    /// <param name="pushedAction">推送之后的委托回调Action</param>
    /// <param name="sourceMethod">来源方法</param>
    /// <param name="sourceFile">来源文件</param>
    /// <returns></returns>
    public static async Task PushPopupAsync<TPage>(Func<TPage> pageFactory, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(pageFactory, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async Task PushPopupAsync<TPage>(Func<Task<TPage>> pageFactory, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(() => AsyncHelper.RunSync(pageFactory), animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    /// <summary>
    /// 推送页面，异步操作 Push
    /// </summary>
    /// <typeparam name="TPage"></typeparam>
    /// <param name="page"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <param name="sourceMethod"></param>
    /// <param name="sourceFile"></param>
    public static async Task PushPopupAsync<TPage>(TPage page, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        await InternalPushPopupAsync(() => page, animated, pushedAction, sourceMethod, sourceFile);//try-catch
    }
    //----------------
    private static async Task InternalPushPopupAsync<TPage>(Func<TPage> pageFactory, bool animated = true, Action? pushedAction = null, string sourceMethod = null, string sourceFile = null) where TPage : PopupPage
    {
        //多次快速点击做处理
        if (Interlocked.Exchange(ref _navigationSeed, 1) > 0)
        {
            return;
        }

        TPage page = default;
        try
        {
            page = pageFactory();
            // Popups go through the Mopups service stack, not MainPage.Navigation, so PopPageAsync
            // and PopModalAsync cannot close them.
            await MopupService.Instance.PushAsync(page, animated);

            pushedAction?.Invoke();//只在成功的时候触发回调
        }
        catch (Exception ex)
        {
            var extra = new Dictionary<string, string>
            {
                ["PageName"] = typeof(TPage).FullName,
                ["SourceMethod"] = sourceMethod,
                ["SourceFile"] = sourceFile,
                ["NetworkAccess"] = Connectivity.NetworkAccess.ToString(),
            };
            ex.Track(extra);
        }
        finally
        {
            Interlocked.Exchange(ref _navigationSeed, 0);
        }
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async void PopPopup(bool animated = true, Func<Task>? afterAction = null)
    {
        await PopPopupAsync(animated, afterAction);
    }
    /// <summary>
    /// 返回界面 Pop 此方法先于 MainPage弹出Push的页面
    /// </summary>
    /// <param name="animated">弹出时是否开启动画效果</param>
    /// <param name="afterAction">弹出页面之后的委托回调Action</param>
    /// <returns></returns>
    public static async Task PopPopupAsync(bool animated = true, Func<Task>? afterAction = null)
    {
        try
        {
            // The afterAction callback gets no page, and the popped popup is not disposed here.
            await MopupService.Instance.PopAsync(animated);
            if (afterAction != null)
                await afterAction();
        }
        catch (Exception ex)
        {
            ex.Track();//try-catch IoC
        }
    }
    /// <summary>
    /// 显示页面并等待返回值
    /// </summary>
    /// <param name="pageFactory"></param>
    /// <param name="animated"></param>
    /// <param name="pushedAction"></param>
    /// <returns></returns>
    public static async Task<TResult> ShowPopupAsync<TPage, TResult>(Func<TPage> pageFactory, Func<TPage, TResult> resultGetter, bool animated = true, Action? pushedAction = null, [CallerMemberName] string sourceMethod = null, [CallerFilePath] string sourceFile = null) where TPage : PopupPage
    {
        //多次快速点击做处理
        if (Interlocked.Exchange(ref _navigationSeed, 1) > 0)
        {
            // A repeat tap returns default(TResult) at once without showing anything. Callers must
            // treat default as "no result", not as a user choice.
            return default;
        }

        // The result task completes when the popup disappears, not when the push returns. So the
        // caller keeps waiting until the user closes the popup.
        TaskCompletionSource<TResult> taskCompletionSource = new();

        TPage page = default;
        try
        {
            page = pageFactory();
            void HandleDisappearing(object sender, EventArgs eventArgs)
            {
                // The result is read from the page as it disappears. The handler then unsubscribes
                // itself, so a second Disappearing cannot complete the task twice. TrySetResult
                // also tolerates that case.
                var result = resultGetter(page);
                page.Disappearing -= HandleDisappearing;
                taskCompletionSource.TrySetResult(result);
            }
            page.Disappearing += HandleDisappearing;
            await MopupService.Instance.PushAsync(page, animated);

            pushedAction?.Invoke();//只在成功的时候触发回调
        }
        catch (Exception ex)
        {
            var extra = new Dictionary<string, string>
            {
                ["PageName"] = typeof(TPage).FullName,
                ["SourceMethod"] = sourceMethod,
                ["SourceFile"] = sourceFile,
                ["NetworkAccess"] = Connectivity.NetworkAccess.ToString(),
            };
            ex.Track(extra);
            // Unlike the push helpers, this rethrows to the awaiting caller after tracking,
            // because the task is faulted here.
            taskCompletionSource.SetException(ex);
        }
        finally
        {
            // The gate is released once the popup is shown, not when it closes. So other
            // navigation is allowed while the result is pending.
            Interlocked.Exchange(ref _navigationSeed, 0);
        }

        // If Disappearing never fires, this await never completes.
        return await taskCompletionSource.Task;
    }
    #endregion

    /// <summary>
    /// 记录 Push/Pop 或自定义的行为，且记录当前页面信息
    /// </summary>
    /// <typeparam name="TPage">页面类型</typeparam>
    /// <param name="page">页面实例</param>
    /// <param name="type">操作类型</param>
    /// <param name="sourceFile">文件路径</param>
    private static void TrackPage<TPage>(TPage page, string type, string sourceFile) where TPage : Page
    {
        if (page == null)
            return;

        try
        {
            var pageType = typeof(TPage);
            // The "Open-" event is sent only for page types marked with EventTrackAttribute. The
            // attribute is looked up on TPage, not on the runtime type of the page.
            var attr = pageType.GetCustomAttribute<EventTrackAttribute>();
            if (attr != null)
            {
                EventTrack.New("Open-" + attr.Name).WithDeviceInfo().WithUserInfo().WithNetworkAccess().Track();
            }

            string shortPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(sourceFile))
            {
                sourceFile = sourceFile.Replace(@"\", @"/");
                // Everything up to and including "src" plus one separator is cut off. Example:
                // "C:/x/src/App/Page.cs" finds "src" at 5, start is 9, giving "App/Page.cs". If
                // "src" is absent, IndexOf gives -1, so start is 3 and the first three characters
                // are dropped. A path shorter than 3 characters would throw, and the empty catch
                // below hides that.
                var start = sourceFile.IndexOf("src", StringComparison.OrdinalIgnoreCase) + 4;
                shortPath = sourceFile[start..];
            }

            // The event name becomes "Push" plus type, for example "PushPage".
            EventTrack.New("Push" + type).WithDeviceInfo().WithUserInfo().WithNetworkAccess()
                .Property("PageName", pageType.FullName)
                .Property("PageTitle", page.Title ?? pageType.Name)
                .Property("PageSource", shortPath)
                .Track();
        }
        catch { }
    }
    /// <summary>
    /// This trims the path the same way TrackPage does, but it replaces separators after slicing
    /// rather than before.
    /// </summary>
    private static string GetSourceFile(string sourceFile)
    {
        if (string.IsNullOrWhiteSpace(sourceFile))
        {
            return string.Empty;
        }
        var start = sourceFile.IndexOf("src", StringComparison.OrdinalIgnoreCase) + 4;
        return sourceFile[start..].Replace(@"\", @"/");
    }
}
