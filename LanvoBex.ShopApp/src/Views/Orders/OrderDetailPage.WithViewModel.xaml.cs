/*
 * Sets up the order detail page in its constructor: the injected view model becomes both the
 * handlers' field and the binding context, the app is forced to the light theme with a visible,
 * titled nav bar, and click handlers send order data to other pages before navigating or toggle
 * the merge-info panel.
 */
using LanvoBex.Mobile.Core.Helper;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Consts;
using LanvoBex.ShopApp.Data.Models.Orders;
using LanvoBex.ShopApp.Helper;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Logistics;

namespace LanvoBex.ShopApp.Views.Orders;

/// <summary>
/// 订单详情页面
/// </summary>
[ShellRoute(new[] { "order_detail" })]
public partial class OrderDetailPage : ToolbarPage
{
    /// <summary>
    /// 订单详情ViewModel
    /// </summary>
    private readonly OrderDetailViewModel ViewModel;
    public OrderDetailPage(OrderDetailViewModel viewModel)
    {
        InitializeComponent();
        ViewModel = viewModel;
        BindingContext = viewModel;

        BackButtonBehavior = PageHelper.GetBackButtonBehavior();

        Application.Current.UserAppTheme = AppTheme.Light;
        Shell.SetNavBarIsVisible(this, true);
        SetTitle(CommonConst.APP_NAME);

        ToSpecialSortingCell.Clicked += (_, _) =>
        {
            // The type pattern skips navigation when the detail or its items are null, or when the
            // items are not a List; an empty list is also skipped.
            if (ViewModel.OrderInfoDetail?.Items is List<OrderItemDetail> items && items.Any())
            {
                Shell.Navigation.SendData(ExceptionSortCommonService.ExceptionData, items);
                Shell.Navigation.GoTo(RouterTable.SPECIAL_SORTING_ROUTE);
            }
        };
        BtnToWaybillInfoPage.Clicked += OrderProgressButtonClicked;
        BtnToWaybillInfoPage1.Clicked += (_, _) =>
        {
            // A null, empty or whitespace bill number leaves the click with no effect.
            if (!string.IsNullOrWhiteSpace(ViewModel.OrderInfoDetail?.BillNo))
            {
                Shell.Navigation.SendData(CommonConst.DATA_KEY_PARAMS, ViewModel.OrderInfoDetail.BillNo);
                Shell.OpenPage(RouterTable.WAYBILL_INFO_ROUTE, nameof(WaybillInfoPage));
            }
        };
        BsStackLayoutMergeInfo.IsVisibleChanged += (_, _) =>
        {
            // The button reads as expanded (rotated 180) whenever the panel is visible, however it
            // was shown.
            DoOrderMergeInfoPopupButton.Rotation = BsStackLayoutMergeInfo.IsVisible ? 180 : 0;
        };
        DoOrderMergeInfoPopupButton.Clicked += (_, _) =>
        {
            BsStackLayoutMergeInfo.IsVisible = !BsStackLayoutMergeInfo.IsVisible;
            // The source is reassigned on every toggle, so the panel picks up whatever list the
            // view model holds at that moment.
            CollectionViewMergeOrderSyncInfo.ItemsSource = ViewModel.MergeOrderSyncDataList;
        };
        SelectLogisticsCellLabel.Clicked += OnSelectLogisticsCellLabelClicked;
    }
}
