using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("after_sale_apply")]
public partial class AfterSaleApplyPage
{
}
