/*
 * Base for views whose content is built later through LoadViewAsync, which TabView calls when the
 * view's tab is selected while IsLoaded is false.
 */
using Microsoft.Maui.Controls;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// 延迟加载视图：内容在第一次需要显示时才创建（由 TabView 在选中时加载）
    /// </summary>
    public abstract class BaseLazyView : ContentView
    {
        internal static readonly BindablePropertyKey IsLoadedPropertyKey =
            BindableProperty.CreateReadOnly(nameof(IsLoaded), typeof(bool), typeof(BaseLazyView), default(bool));

        public static readonly BindableProperty IsLoadedProperty = IsLoadedPropertyKey.BindableProperty;

        /// <summary>
        /// 内容是否已加载
        /// </summary>
        public new bool IsLoaded => (bool)GetValue(IsLoadedProperty);

        /// <summary>
        /// Subclasses must call this once loading is done; otherwise TabView starts LoadViewAsync
        /// again each time the tab is selected.
        /// </summary>
        protected void SetIsLoaded(bool isLoaded) => SetValue(IsLoadedPropertyKey, isLoaded);

        public abstract ValueTask LoadViewAsync();
    }
}
