/*
 * Adds an extension that returns a layout controller's Children, throwing ArgumentNullException
 * for a null controller.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control.TabView;

public static class LayoutExtensions
{
    public static IReadOnlyList<Element> GetChildren(this ILayoutController source)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));
        return source.Children;
    }
}
