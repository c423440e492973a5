/*
 * Refreshes cart information whenever the page appears or is navigated to, and records a
 * page-start event when it is constructed. Both lifecycle hooks go through GetCartInfo, which
 * hands the work to the bound view model.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Core.AppCenter;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.ShopApp.Common.Enums;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Control;
using LanvoBex.ShopApp.Views.Promotion.SubViews;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views.Promotion
{
    [StatusBarBehavior("#fe4f44", StatusBarStyle.LightContent)]
    [ShellRoute("limitPage")]
    public partial class TimeLimitKillPage : BasePage
    {
        public TimeLimitKillPage()
        {
            InitializeComponent();
            // Uses the runtime type name, so a subclass would report its own name.
            AppCenterHelper.TrackPageStart(this.GetType().Name);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            GetCartInfo();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
        {
            base.OnNavigatedFrom(args);
        }

        protected override void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            // This repeats the refresh done in OnAppearing.
            GetCartInfo();
        }

        void GetCartInfo()
        {
            // Does nothing unless the binding context is a LimitKillViewModel. The task is not
            // awaited, so the lifecycle method returns without waiting for the cart load.
            if (this.BindingContext is LimitKillViewModel viewModel)
                viewModel.GetCartInfo().FireAndForget();
        }
    }
}
