/*
 * Drives a product search page. It loads hot keywords and search history when built, lets the user
 * type or pick a keyword, and pages matching products through the base paging view model.
 * Visibility flags switch the page between the history and hot lists, a key list of live results,
 * and the result view. Picking a keyword or a list item sets SearchText and runs SearchCommand,
 * which broadcasts the keyword as a message. Load failures are swallowed: the lists stay as they
 * were, or an empty page is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;

namespace LanvoBex.ShopApp.ViewModels.Common;

public partial class SearchViewModel : BaseListPagingViewModel<ProductItemDataModel>
{
	
	private readonly IBaseDataService _baseDataService = ServiceLocator.GetService<IBaseDataService>(false);
	private readonly IProductService _productService = ServiceLocator.GetService<IProductService>(false);
	
	readonly IMapper _mapper = ServiceLocator.GetService<IMapper>(false);
	
	/// <summary>
	/// SearchCommand uses this as the search term when SearchText is empty.
	/// </summary>
	[ObservableProperty]
	string _placeholderText = "食用油";

	public ObservableRangeCollection<SearchKeyWordItemModel> HistorysColloction { get; set; } = [];

	public ObservableRangeCollection<SearchKeyWordItemModel> HotsColloction { get; set; } = [];

	[ObservableProperty]
	string _searchText = null!;

	[ObservableProperty]
	bool _isShowHistory = false;

	[ObservableProperty]
    bool _isShowHots = false;

    [ObservableProperty]
	bool _isShowKeyList = false;

    [ObservableProperty]
	bool _isShowSearchResult = false;

	public SearchViewModel()
	{
		IsShowHistory = true;
		IsShowHots = true;
		// Initialize is async void, so the constructor returns before any data arrives; hot
		// keywords are requested first, then history.
		Initialize();
	}

	public async void Initialize()
	{
		await GetHotSearchAsync();
		await GetHistorySearchAsync();
	}

	async Task GetHotSearchAsync()
	{
		// The fetch runs on the default scheduler, and results come back on the main thread's
		// context, so the bound collection changes on the UI thread. The subscription is tied to
		// this view model through UntilToDispose, and errors are ignored.
		var observable = _baseDataService.GetSearchHotAsync()
			.ToObservable()
			.SubscribeOn(Scheduler.Default);
		var context = await MainThread.GetMainThreadSynchronizationContextAsync();
		observable
			.ObserveOn(context)
			.UntilToDispose(this)
			.Subscribe(
				result =>
				{
					var results = _mapper.Map<List<SearchHotDto>>(result)
						.Select(t => new SearchKeyWordItemModel()
						{
							KeyWords = t.Keyword,
							SelectCallback = (item) =>
							{
								this.SearchText = item.KeyWords;
								this.SearchCommand.Execute(null);
							}
						})
						.ToList();
					HotsColloction.AddRange(results);
				},
				exception =>
				{
				});
	}

	async Task GetHistorySearchAsync()
	{
		var observable = _baseDataService.GetSearchHistroyAsync()
			.ToObservable()
			.SubscribeOn(Scheduler.Default);
		var context = await MainThread.GetMainThreadSynchronizationContextAsync();
		observable
			.ObserveOn(context)
			.UntilToDispose(this)
			.Subscribe(result=>
			{
				// History entries map to plain strings, and each becomes a keyword item that
				// searches when selected.
				var results = _mapper.Map<List<string>>(result)
					.Select(t => new SearchKeyWordItemModel
					{
						KeyWords = t,
						SelectCallback = (item) =>
						{
							this.SearchText = item.KeyWords;
							this.SearchCommand.Execute(null);
						}
					})
					.ToList();
				HistorysColloction.AddRange(results);
				
			},exception =>
			{
				
			});
	}

	async Task GetSearchKeyListAsync()
	{
		// Starts a refresh of the paged list without awaiting it.
		this.RefreshAsync();
	}

	
	protected override async Task<List<ProductItemDataModel>> LoadDataAsync(int pageNumber,
		CancellationToken cancellationToken = default)
	{
		// Filters by product name only, leaving all three category lists empty.
		ProductQueryDto queryDto = new()
		{
			FirstCategoryIds = [],
			SecondCategoryIds = [],
			ThirdCategoryIds = [],
			ProdName = SearchText
		};
		try
		{
			// Results are sorted by sales, descending, ten per page; a null or empty result gives
			// an empty page, and any exception is caught below and yields an empty list.
			var result =  await _productService.SearchProductAsync(queryDto, "sales", SortType.Desc,pageNumber,10)
				.ContinueWith<List<ProductItemDataModel>>(task =>
				{
					return task.Result.IsNullOrEmpty() ? [] : _mapper.Map<List<ProductItemDataModel>>(task.Result);
				});
			return result;
		}
		catch (Exception e)
		{
			return [];
		}
	}

	
	/// <summary>
	/// Each read of this property, and of the command properties below, builds a new command
	/// object.
	/// </summary>
	public ICommand GobackCommand
	{
		get
		{
			return new AsyncRelayCommand(async () =>
			{
				await RouterHelper.GotoAsync("..", true);
			});
		}
	}
	
	public ICommand SearchCommand
	{
		get
		{
			return new AsyncRelayCommand(async () =>
			{
				// An empty search falls back to the placeholder keyword.
				if (string.IsNullOrEmpty(SearchText))
				{
					SearchText = PlaceholderText;
				}
				IsShowSearchResult = true;
				// No search runs here; the keyword goes as a ProductSearchKeyWordsMessage to
				// recipients registered on the default strong-reference messenger.
				StrongReferenceMessenger.Default.Send(
					new ProductSearchKeyWordsMessage(SearchText));
				
			});

		}
	}

    public ICommand TextChangeCommand
    {
        get
        {
            return new Command(async () =>
            {
                // Non-empty text hides history, hot keywords and results and shows the key list;
                // empty text brings back history and hot keywords.
                if(SearchText.Length > 0)
                {
                    IsShowSearchResult = false;
                    IsShowHistory = false;
                    IsShowHots = false;
                    IsShowKeyList = true;
                }
                else
                {
                    IsShowKeyList = false;
                    IsShowSearchResult = false;
                    IsShowHots = true;
                    IsShowHistory = true;
                }
            });
        }
    }

    public ICommand ClearButtonCommand
    {
        get
        {
            return new Command( async () =>
            {
                // This only clears the text; TextChangeCommand switches the panels.
                this.SearchText = "";
            });
        }
    }

    public ICommand SearchKeyCommand
	{
		get
		{
			return new Command( async () =>
			{
				// Live results are fetched only while there is text and the key list is showing.
				if (!string.IsNullOrEmpty(SearchText) && IsShowKeyList)
				{
					await this.GetSearchKeyListAsync();
				}
			});
			
		}
	}

	public ICommand ItemClickCommand
	{
		get
		{
			return new Command<ItemTappedEventArgs>( async args =>
			{
				// Tapping a product searches by that product's name and hides the key list.
				if (args.Item is not ProductItemDataModel model)
				{
					return;
				}
				SearchText = model.Name;
				IsShowKeyList = false;
				SearchCommand.Execute(null);
			});

		}
	}

	/// <summary>
	/// 跳转到购物车页面
	/// </summary>
	public ICommand AddCartCommond
    {
        get
        {
            return new Command(() =>
            {
				MainPage.ChangeTab(2, null);
			});
        }
    }

	
}

public partial class SearchKeyWordItemModel : ObservableObject
{
	[ObservableProperty] private bool _isSelected;

	public string KeyWords { get; set; } = null!;
	 
	public Action<SearchKeyWordItemModel> SelectCallback { get; set; } = null!;
	/// <summary>
	/// The command parameter, not this instance, is passed to SelectCallback; when no callback is
	/// set, nothing happens.
	/// </summary>
	public ICommand SelectCommand
	{
		get
		{
			return new Command<SearchKeyWordItemModel>(model=>SelectCallback?.Invoke(model));
		}
	}
	public SearchKeyWordItemModel()
	{
	}

}
