/*
 * Builds Shell route strings from page types and navigates with Shell.Current. Each type maps to
 * the first route of its ShellRoute attribute, or else to its class name, and optional prefix text
 * is prepended as is. Every overload ends in the string-based GotoAsync, which passes an empty
 * parameter dictionary when none is given.
 */
using LanvoBex.Mobile.Framework.Pages;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Xaml;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Helper
{
    public class RouterHelper
    {
        public static Task GotoAsync<TPage>(string suffixPath = null, bool animate = true,
                System.Collections.Generic.Dictionary<string, object> args = null) where TPage : Microsoft.Maui.Controls.ContentPage
        {
            // A null suffixPath concatenates as empty; e.g. "//main/" with an unattributed
            // DetailPage gives "//main/DetailPage".
            return GotoAsync(suffixPath + GetRouteNameWithType(typeof(TPage)), animate, args);
        }

        public static Task GotoAsync(string suffixPath = null, System.Collections.Generic.Dictionary<string, object> args = null, params Type[] types)
        {
            // No types means there is nothing to navigate to, so a completed task is returned
            // without touching Shell.
            if(types == null || types.Length == 0)
            {
                return Task.CompletedTask;
            }
            if(types.Any(type => !typeof(ContentPage).IsAssignableFrom(type)))
            {
                throw new NotSupportedException("can not route this type chain, please check types");
            }
            var routers = types.Select(GetRouteNameWithType).ToList();
            // Segments are joined with slashes, e.g. types [ListPage, DetailPage] give
            // "ListPage/DetailPage"; this overload always animates.
            var route = suffixPath + Routing.FormatRoute(routers);
            return GotoAsync(route, true, args);
        }
        internal static string GetRouteNameWithType(Type type)
        {
            var resign = type.GetCustomAttributes(typeof(ShellRoute), false).Any() ?
                ((ShellRoute)type.GetCustomAttributes(typeof(ShellRoute), false).First()).Route?.FirstOrDefault()
                : null;
            // An attribute whose first route is null or empty also falls back to the type name.
            return !String.IsNullOrEmpty(resign) ? resign : type.Name;
        }

        internal static string GetRouteNameWithType<TPage>() where TPage : Microsoft.Maui.Controls.ContentPage
        {
            return GetRouteNameWithType(typeof(TPage));
            
        }

        public static Task GotoAsync(string route, bool animate = true,
            System.Collections.Generic.Dictionary<string, object> args = null)
        {
            return Shell.Current.GoToAsync(route, animate, args ?? new System.Collections.Generic.Dictionary<string, object>());
        }
    }
}
