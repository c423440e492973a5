/*
 * Order detail page: the constructor wires the product list's item template, and a button handler
 * shows one lazily built tooltip with the paid-amount description.
 */
using System;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute (new[] { "order_detail" })]
public partial class OrderDetailPage: ToolbarPage {
	
	// 툴팁
	private readonly Lazy<Tooltip> _toolTipLz = new(() => new() {
				ArrowAlign = ArrowAlign.AlignStart, TextAlign = TextAlign.AlignStart, Position = Position.Left });

	public OrderDetailPage() {
		InitializeComponent();
		// Runs after InitializeComponent, which creates ProductsLayout; each product row comes
		// from LoadOrderItemView.
		BindableLayout.SetItemTemplate(ProductsLayout, new DataTemplate(LoadOrderItemView));
	}

	/// <summary>
	/// 결제금액 상세 툴팁 보기
	/// </summary>
	private void ButtonPaidAmountDetail(object sender, EventArgs e) {
		if (sender is not Button btnSender) {
			return;
		}

		// The message is reset on each tap, so the one shared tooltip shows the current model's
		// text.
		_toolTipLz.Value.Message = ViewModel.Model.PaidAmountDesc;
		_toolTipLz.Value.Show(btnSender);
	}
}
