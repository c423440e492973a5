/*
 * Drives a paged, searchable picker list fed by a data delegate. A search cancels the previous
 * search, clears the items and loads page one. The load command appends the next page. Both go
 * through LoadAsync, which a static semaphore lets run only one at a time. Item selection follows
 * SelectedId, and the footer follows the item count and the busy flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using AsyncRelayCommand = CommunityToolkit.Mvvm.Input.AsyncRelayCommand;
using Command = Microsoft.Maui.Controls.Command;

namespace LanvoBex.Mobile.Shared.Components
{
	public partial class GenericPickViewModel : DataPickViewModel<long, GenericPickItemModel>
	{
		/// <summary>
		/// Because this is static, loads from every picker instance queue behind this single count
		/// of 1.
		/// </summary>
		private static readonly SemaphoreSlim _semaphoreSlim = new(1);

		[ObservableProperty]
		private string? _keyword;

		[ObservableProperty]
		private bool _showSearchBox;

		private string? _footerMessage;

		private CancellationTokenSource? _searchCancellation;

		internal GenericPickDataDelegate? Delegate { get; set; }

		internal int PageSize { get; set; } = 50;

		public GenericPickViewModel()
		{
			Items.CollectionChanged += (sender, args) =>
			{
				FooterMessage = Items.Any()
					? "~~ 已经到底了 ~~"
					: "~~ 没有可显示的数据 ~~";
			};
		}

		private int PageNumber { get; set; }

		public bool HasItems => Items.Count > 0;

		public string? FooterMessage
		{
			get
			{
				return _footerMessage;
			}
			set
			{
				SetProperty(ref _footerMessage, value);
				// ShowFooterMessage is derived from this value, so its change is raised here as
				// well.
				OnPropertyChanged(nameof(ShowFooterMessage));
			}
		}

		public bool ShowFooterMessage => !string.IsNullOrEmpty(FooterMessage) && !IsBusy;

		/// <summary>
		/// Cancels the old token source and then replaces it, so each search gets a fresh token
		/// that the next search can cancel.
		/// </summary>
		private void Cancel()
		{
			var current = _searchCancellation;
			if (current != null && !current.IsCancellationRequested)
			{
				_searchCancellation!.Cancel();
			}
			_searchCancellation = new();
		}

		public ICommand SearchCommand
		{
			get
			{
				return new AsyncRelayCommand(async () =>
				{
					PageNumber = 0;
					Cancel();
					Items.Clear();
					await LoadAsync(_searchCancellation!.Token);
				});
			}
		}

		public ICommand LoadCommand
		{
			get
			{
				return new AsyncRelayCommand(async () =>
				{
					if (IsBusy)
					{
						return;
					}

					// When there are fewer items than one page size, no further page is requested.
					// For example, 30 items with PageSize 50 stop here.
					if (Items.Count < PageSize)
					{
						return;
					}

					await LoadAsync();
				});
			}
		}

		public override ICommand SelectCommand => new Command<GenericPickItemModel>(model =>
		{
			foreach (var item in Items)
			{
				item.Selected = item.Id == model.Id;
			}

			SelectCallback?.Invoke(model);
		});

		public override async Task InitializeAsync()
		{
			// The search runs after a 200 ms wait.
			await Task.Delay(200);
			SearchCommand.Execute(null);
		}

		protected override void OnIsBusyChanged()
		{
			OnPropertyChanged(nameof(ShowFooterMessage));
		}

		private async Task LoadAsync(CancellationToken cancellationToken = default)
		{
			var acquired = false;
			try
			{
				IsBusy = true;

				await _semaphoreSlim.WaitAsync(cancellationToken);
				acquired = true;

				// PageNumber moves forward only after a non-empty page, so an empty or failed
				// fetch asks for the same page again next time.
				var nextPage = PageNumber + 1;

				var collection = await Delegate!.Invoke(Keyword, nextPage, PageSize, cancellationToken);

				if (collection?.Count > 0)
				{
					var list = new List<GenericPickItemModel>();

					foreach (var item in collection)
					{
						var model = ObjectMapper.Map<GenericPickItemModel>(item);
						model.Selected = model.Id == SelectedId;

						list.Add(model);
					}

					Items.AddRange(list);

					PageNumber = nextPage;
				}
			}
			catch (Exception exception)
			{
				// Errors are tracked here instead of reaching the command, including a
				// cancellation during the wait or the fetch.
				exception.Track();
			}
			finally
			{
				// The semaphore is released only when WaitAsync succeeded, because a cancelled
				// wait must not add a count to it.
				if (acquired)
				{
					_semaphoreSlim.Release();
				}
				IsBusy = false;
			}
		}
	}
}
