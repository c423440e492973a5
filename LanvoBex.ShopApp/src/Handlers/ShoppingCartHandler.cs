/*
 * Turns each add-to-cart message into cart update requests for one product, one request entry per
 * unit. When the response for the newest message arrives, it refreshes the shared cart view model
 * and sends a cart-updated message.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Handlers;

public class ShoppingCartHandler
{
	private readonly IShoppingCartService _service;
	/// <summary>
	/// Each incoming message overwrites this before its request is sent. Each continuation compares
	/// the Guid the service returns against it, so responses to older messages end without
	/// refreshing.
	/// </summary>
	private Guid CurrentRequestId { get; set; }

	public ShoppingCartHandler(IShoppingCartService service)
	{
		_service = service;

		StrongReferenceMessenger.Default.Register<ProductAddCartMessage>(this, HandleProductAddCartMessage);
	}

	private readonly ConcurrentDictionary<string, DelayedTask> _taskBuckets = new();
	private async void HandleProductAddCartMessage(object recipient, ProductAddCartMessage message)
	{
		CurrentRequestId = message.RequestId;
		// The key includes the product id, so messages for the same product reuse one DelayedTask
		// built with a 150 ms span. When the key already exists, the new instance passed to
		// GetOrAdd is discarded.
		var taskBucket = _taskBuckets.GetOrAdd($"add_cart_{message.ProductId}", new DelayedTask(TimeSpan.FromMilliseconds(150)));
		// Builds one DTO per entry of Units, pairing the unit key and value with the increase
		// flag.
		var request = message.Units.Select(unit => new ShoppingCartUpdateDto(message.ProductId, unit.Key, unit.Value, message.IsIncreate));
		try
		{
			await taskBucket.RunAsync(() => _service.UpdateShoppingCartAsync(request, message.RequestId).ContinueWith(antecedent =>
			{
				if (!antecedent.IsCompletedSuccessfully)
				{
					throw antecedent.Exception;
				}

				//只有当最后一个请求返回才会刷新
				if (antecedent.Result != CurrentRequestId)
				{
					return;
				}

				CartCommonViewModel.Default.RefreshCommand.Execute(null);
				StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage(message.Source, message.ProductId, message.Units.Keys.ToArray()));
			}));
		}
		catch (Exception exception)
		{
			exception.Track();
		}
	}
}
