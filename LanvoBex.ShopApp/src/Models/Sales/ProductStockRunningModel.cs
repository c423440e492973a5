/*
 * Caches whether stock is visible to the signed-in user. Concurrent callers share one service
 * call, and each result is copied into ProductStockModel.Instance. A login message forces a fresh
 * fetch when authenticated, and a logout message clears the cache and hides stock.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Messages;

namespace LanvoBex.ShopApp.Models.Sales;

public class ProductStockRunningModel
{
	private bool? _stockVisible;
	private volatile Task<bool> _runningTask;
	private Services.IProductService _productService;
	public ProductStockRunningModel(Services.IProductService productService)
	{
		_productService = productService;
		CommunityToolkit.Mvvm.Messaging.StrongReferenceMessenger.Default.Register<AuthenticationChangedMessage>(this, (recipient, message) =>
		{
			switch (message.Type)
			{
				case AuthenticationChangedType.Login:
					{
						ForceRefreshStockVisibilityIfLoginAsync();
						break;
					}
				case AuthenticationChangedType.Logout:
					ResetVisibility();
					break;
			}
		});
	}

	public static ProductStockRunningModel Instance => ServiceLocator.GetService<ProductStockRunningModel>();

	public async Task<bool> GetIsStockVisibleAsync(bool useCache = true, System.Threading.CancellationToken cancellationToken = default)
	{
		Thread.MemoryBarrier();
		// With useCache and a known value, the method returns without a call. Otherwise the cache
		// is cleared, and an in-flight task is reused or a new one is started.
		if (useCache && _stockVisible.HasValue)
		{
			return _stockVisible.Value;
		}

		ResetVisibility();
		var localTask = _runningTask;
		if (localTask == null)
		{
			localTask = _productService.GetIsStockVisibleAsync(cancellationToken).IgnoreExceptionAsync();
			_runningTask = localTask;
		}

		_ = await localTask;
		// Clearing the shared task after it completes lets the next uncached call start a new
		// request instead of reusing this finished one.
		_runningTask = null;
		_stockVisible = localTask.Result;
		Thread.MemoryBarrier();
		ProductStockModel.Instance.IsStockVisible = _stockVisible.Value;

		return _stockVisible.Value;
	}


	private void ResetVisibility()
	{
		_stockVisible = null;
		ProductStockModel.Instance.IsStockVisible = false;
	}

	public void ForceRefreshStockVisibilityIfLoginAsync()
	{
		if (PreferenceService.IsAuthenticated)
		{
			_ = GetIsStockVisibleAsync(useCache: false);
		}
	}
}
