/*
 * Keeps one popup picker page per name and shows it on the Mopups popup stack. Each lookup method
 * first runs an optional gate and returns null if the gate says no. Otherwise it looks the name up
 * in a shared dictionary. On a miss it builds the page, with new() or a factory, and wires its
 * select and clear hooks so they pop the top popup before running the caller's callbacks.
 * ShowAsync combines the async lookup with an animated push. Pages are cached, so callbacks passed
 * on later calls with the same name are never used, while the configure action runs on every call.
 */
using LanvoBex.Mobile.Framework.Control;
using Mopups.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Control
{
    public class DataPickPageContainer
    {
        /// <summary>
        /// Shared by all four lookup methods, keyed by a caller-chosen name. A page stays here
        /// until TryRemove, so the same instance keeps the callbacks it got when it was first
        /// created. Dictionary keys can't be null, so a null name throws.
        /// </summary>
        private readonly Dictionary<string, DataPickPage> _pickPages = [];

        /// <summary>
        /// 显示一个选择弹窗
        /// </summary>
        /// <param name="condition">检查是否可以弹窗</param>
        public async Task ShowAsync<TPage>(string name, Func<Task<bool>> condition, Action<TPage> action, Func<DataPickResult, Task> selectedCallback, Action clearedCallback = null) where TPage : DataPickPage, new()
        {
            // A null result means the gate declined, so nothing is pushed.
            DataPickPage page = await GetOrAddAsync(name, condition, action, selectedCallback, clearedCallback);
            if (page is not null)
            {
                await MopupService.Instance.PushAsync(page, true);
            }
        }

        /// <summary>
        /// 获取或添加一个选择弹窗
        /// </summary>
        /// <param name="condition">检查是否可以弹窗</param>
        public async Task<DataPickPage> GetOrAddAsync<TPage>(string name, Func<Task<bool>> condition, Action<TPage> action, Func<DataPickResult, Task> selectedCallback, Action clearedCallback = null) where TPage : DataPickPage, new()
        {
            if (condition is not null)
            { 
                // The gate is awaited before any lookup, so declining leaves the cache untouched.
                // A null gate means the lookup always continues.
                var canContinue = await condition();
                if (!canContinue)
                {
                    return null;
                }
            }

            if (!_pickPages.TryGetValue(name, out var page))
            {
                page = new TPage();
                // Pops the top popup first, then awaits the caller. selectedCallback is invoked
                // without a null check, so it must be supplied.
                page.SelectCallback = async args =>
                {
                    await MopupService.Instance.PopAsync(true);
                    await selectedCallback(args);
                };
                // Attached only when the page is created, so each page has one handler however
                // often its name is requested.
                page.Cleared += async (_, __) =>
                {
                    await MopupService.Instance.PopAsync(true);
                    clearedCallback?.Invoke();
                };
                _pickPages.Add(name, page);
            }

            // Runs on every call, whether the page is cached or new, so it is where per-show state
            // goes. If the page cached under this name is not a TPage, the as-cast passes null.
            action?.Invoke(page as TPage);

            return page;
        }

        /// <summary>
        /// Same flow as the new() overload, but factory is called only on a cache miss, so TPage
        /// needs no parameterless constructor.
        /// </summary>
        public async Task<DataPickPage> GetOrAddAsync<TPage>(string name,Func<TPage> factory,Func<Task<bool>> condition, Action<TPage> action, Func<DataPickResult, Task> selectedCallback, Action clearedCallback = null) where TPage : DataPickPage
        {
            if (condition is not null)
            {
                var canContinue = await condition();
                if (!canContinue)
                {
                    return null;
                }
            }

            if (!_pickPages.TryGetValue(name, out var page))
            {
                page = factory();
                page.SelectCallback =async  args =>
                {
                    await MopupService.Instance.PopAsync(true);
                    await selectedCallback(args);
                };
                page.Cleared += async (_, __) =>
                {
                    await MopupService.Instance.PopAsync(true);
                    clearedCallback?.Invoke();
                };
                _pickPages.Add(name, page);
            }

            action?.Invoke(page as TPage);

            return page;
        }

        public DataPickPage GetOrAdd<TPage>(string name, Func<bool> beforeCheck, Action<TPage> action, Func<DataPickResult, Task> selectedCallback, Action clearedCallback = null) where TPage : DataPickPage, new()
        {
            // Synchronous counterpart: a false beforeCheck returns null before the cache is
            // touched.
            if (beforeCheck is not null && !beforeCheck())
            {
                return null;
            }

            if (!_pickPages.TryGetValue(name, out var page))
            {
                page = new TPage();
                page.SelectCallback = async args =>
                {
                    await MopupService.Instance.PopAsync(true);
                    await selectedCallback(args);
                };
                page.Cleared += async (_, __) =>
                {
                    await MopupService.Instance.PopAsync(true);
                    clearedCallback?.Invoke();
                };
                _pickPages.Add(name, page);
            }

            action?.Invoke(page as TPage);

            return page;
        }

        public DataPickPage GetOrAdd<TPage>(string name, Func<TPage> factory,Func<bool> beforeCheck,  Action<TPage> action, Func<DataPickResult, Task> selectedCallback, Action clearedCallback = null) where TPage : DataPickPage
        {
            if (beforeCheck is not null && !beforeCheck())
            {
                return null;
            }

            if (!_pickPages.TryGetValue(name, out var page))
            {
                page = factory();
                page.SelectCallback = async args =>
                {
                    await MopupService.Instance.PopAsync(true);
                    await selectedCallback(args);
                };
                page.Cleared += async (_, __) =>
                {
                    await MopupService.Instance.PopAsync(true);
                    clearedCallback?.Invoke();
                };
                _pickPages.Add(name, page);
            }

            action?.Invoke(page as TPage);

            return page;
        }

        public void TryRemove(string name)
        {
            // Drops only the cache entry and ignores a missing name. The page is neither popped
            // nor unhooked. The next request for this name builds a fresh page with new callbacks.
            if (_pickPages.ContainsKey(name))
            {
                _pickPages.Remove(name);
            }
        }
    }
}
