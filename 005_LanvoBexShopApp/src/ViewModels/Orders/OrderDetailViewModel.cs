namespace LanvoBex.ShopApp.ViewModels.Orders;

/// <summary>
/// The order detail view model under the name OrderDetailPage.xaml gives it; the detail and its
/// commands (cancel, pay, confirm receipt, buy again, logistics, after-sale) are those of
/// OrdersDetailViewModel.
/// </summary>
public class OrderDetailViewModel : OrdersDetailViewModel
{
}
