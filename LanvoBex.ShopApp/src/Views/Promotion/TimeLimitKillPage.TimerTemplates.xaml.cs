/*
 * Builds the data templates for the page's timer items, where each item becomes a TimerItemView
 * bound to the item's title, time parts, selection state and select command, with fixed selection
 * colors.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Promotion.SubViews;
using Microsoft.Maui.Layouts;
using Microsoft.AppCenter.Crashes;

namespace LanvoBex.ShopApp.Views.Promotion
{
    public partial class TimeLimitKillPage : BasePage
    {
        /// <summary>
        /// Each access builds a new template whose selected background is RGB 255, 92, 57.
        /// </summary>
        private DataTemplate TimerItemTemplate => CreateTimerItemTemplate(Color.FromRgb(255, 92, 57));

        private DataTemplate GreenTimerItemTemplate => CreateTimerItemTemplate(Colors.Green);

        private static DataTemplate CreateTimerItemTemplate(Color selectedBgColor)
        {
            return new DataTemplate(() =>
            {
                var timerItemView = new TimerItemView();
                timerItemView.SetBinding(TimerItemView.TitleProperty, "Title");
                // The "." path binds the whole item, so the command receives the item itself.
                timerItemView.SetBinding(TimerItemView.CommandParameterProperty, ".");
                timerItemView.SetBinding(TimerItemView.HourProperty, "Hour");
                timerItemView.SetBinding(TimerItemView.IsSelectedProperty, "IsSelected");
                timerItemView.SetBinding(TimerItemView.MinuteProperty, "Minute");
                timerItemView.SetBinding(TimerItemView.SecondProperty, "Second");
                // The colors are set once from the factory argument rather than bound.
                timerItemView.SetValue(TimerItemView.SelectedBgColorProperty, selectedBgColor);
                timerItemView.SetValue(TimerItemView.SelectedColorProperty, Colors.White);
                // Resolved against the item, so each item must expose TimeSelectedCommand.
                timerItemView.SetBinding(TimerItemView.TimeSelectedCommandProperty, "TimeSelectedCommand");
                return timerItemView;
            });
        }
    }
}
