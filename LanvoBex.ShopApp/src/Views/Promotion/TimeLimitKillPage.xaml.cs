/*
 * Builds the limited-time sale page with two tabs, a red one and a green one, each with its own
 * time strip and product list. It binds a TimeLimitKillViewModel and recolours the status bar
 * whenever the view model raises TabChanged.
 */
using System.Linq;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views.Promotion;

[ShellRoute("limitPage")]
[StatusBarBehavior("#fe4f44", StatusBarStyle.LightContent)]
public partial class TimeLimitKillPage : BasePage
{
    private TimeLimitKillViewModel _viewModel;

    public TimeLimitKillPage()
    {
        InitializeComponent();
        // The time strips of the two tabs, in the tabs' colours.
        BindableLayout.SetItemTemplate(FQTimesLayout, TimerItemTemplate);
        WillStartTimesView.ItemTemplate = GreenTimerItemTemplate;
        // The product rows of the two tabs, each with its 马上抢.
        FQListView.ItemTemplate = WillStartListView.ItemTemplate = new DataTemplate(() => new LimitItemTemplate().LoadDataTemplate());
        _viewModel = new TimeLimitKillViewModel();
        BindingContext = _viewModel;

        Loaded += OnPageLoaded;

        _viewModel.TabChanged += (sender, args) =>
        {
            // If no StatusBarBehavior is attached, the colour is left as it is.
            var color = this.Behaviors.OfType<StatusBarBehavior>().FirstOrDefault();
            if (color != null)
            {
                // args.Data is the tab index: 0 is red, matching the attribute's starting colour,
                // 1 is green, and any other value is transparent.
                color.StatusBarColor = args.Data switch
                {
                    0 => Color.FromArgb("#fe4f44"),
                    1 => Color.FromArgb("#01b13f"),
                    _ => Colors.Transparent
                };
            }
        };
    }

    /// <summary>
    /// Because it detaches itself, this handler runs only once per page instance.
    /// </summary>
    private void OnPageLoaded(object? sender, EventArgs e)
    {
        // Loaded 이벤트 핸들러 제거
        Loaded -= OnPageLoaded;
    }
}
