/*
 * Pairs a navigation route string with an optional argument dictionary; the generic subclass takes
 * its route from the ContentPage type through RouterHelper, so callers can name a page type
 * instead of a route.
 */
using System.Collections.Generic;
using LanvoBex.Mobile.Framework.Helper;
using Microsoft.Maui.Controls;

public class NavigationArgument
{
    public NavigationArgument(string url, Dictionary<string, object>? args = null)
    {
        Url = url;
        Arguments = args;
    }

    public string Url { get; }

    public Dictionary<string, object>? Arguments { get; }
}

public class NavigationArgument<TPage> : NavigationArgument where TPage : ContentPage
{
    public NavigationArgument(Dictionary<string, object>? args = null) : base(RouterHelper.GetRouteNameWithType<TPage>(), args)
    {
    }
}
