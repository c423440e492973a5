/*
 * One tab of a TabView. The item itself, rendered through its ControlTemplate, is placed in the
 * TabView's header strip, while its Content is placed in the TabView's content area. All state is
 * held in bindable properties, so a template can bind to the text, colors, badge values and the
 * IsSelected flag, which the TabView sets on every selection update.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// TabView 的一项：ControlTemplate 为标签头，Content 为该项的页面内容
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class TabViewItem : TemplatedView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(TabViewItem), string.Empty);

        /// <summary>
        /// Null by default, like the badge colors. The item applies none of the text, color or
        /// badge properties itself; a template has to bind them.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TabViewItem), null);

        public static readonly BindableProperty TextColorSelectedProperty =
            BindableProperty.Create(nameof(TextColorSelected), typeof(Color), typeof(TabViewItem), null);

        public static readonly BindableProperty BadgeTextProperty =
            BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(TabViewItem), string.Empty);

        public static readonly BindableProperty BadgeTextColorProperty =
            BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(TabViewItem), null);

        public static readonly BindableProperty BadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(TabViewItem), null);

        /// <summary>
        /// Marked as the XAML content property, so a child element of the item lands here. TabView
        /// reads it through CurrentContent only when TabItems changes, so replacing Content on an
        /// item already in the list shows up only after the next collection change.
        /// </summary>
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(TabViewItem), null);

        /// <summary>
        /// Written by TabView for every item on each selection update; setting it directly does not
        /// change SelectedIndex.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabViewItem), false);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color TextColorSelected
        {
            get => (Color)GetValue(TextColorSelectedProperty);
            set => SetValue(TextColorSelectedProperty, value);
        }

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }

        public Color BadgeTextColor
        {
            get => (Color)GetValue(BadgeTextColorProperty);
            set => SetValue(BadgeTextColorProperty, value);
        }

        public Color BadgeBackgroundColor
        {
            get => (Color)GetValue(BadgeBackgroundColorProperty);
            set => SetValue(BadgeBackgroundColorProperty, value);
        }

        /// <summary>
        /// 该项的页面内容
        /// </summary>
        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        /// <summary>
        /// 是否为当前选中项（由 TabView 设置）
        /// </summary>
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// 当前显示的内容
        /// </summary>
        public View CurrentContent => Content;
    }
}
