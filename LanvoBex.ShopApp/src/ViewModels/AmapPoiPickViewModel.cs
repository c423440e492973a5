/*
 * Drives a page where the user searches nearby Amap points of interest by keyword, pages through
 * the results, picks one and passes it on to the register route. SearchCommand resets paging and
 * selection, then calls LoadAsync. LoadMoreCommand calls LoadAsync directly to fetch the next
 * page. LoadAsync runs one fetch at a time and shares a CancellationTokenSource that a new search
 * cancels. Each result is wrapped in a selection model whose callback keeps one selection and
 * whose check rejects points farther than 1000 away.
 */
using System.Collections.Specialized;
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Services;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Common;
using ModelNotFoundException = LanvoBex.Mobile.Core.ModelNotFoundException;
using SelectionMode = LanvoBex.Mobile.Core.SelectionMode;

namespace LanvoBex.ShopApp.ViewModels
{
    public class AmapPoiPickViewModel : RouterViewModel
    {
        private readonly Lazy<IBaseDataService> _baseDataService = new Lazy<IBaseDataService>(() => ServiceLocator.GetService<IBaseDataService>());

        /// <summary>
        /// One slot, so a load-more that arrives during a search waits until the running fetch has
        /// finished.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new(1);
        internal AmapPoiSearchRequest SearchRequest { get; } = new AmapPoiSearchRequest();

        public ObservableRangeCollection<AmapPoiCustomerSelectionModel> Items { get; } = new ();

        private string _keyword;

        private IBaseDataService BaseDataService => _baseDataService.Value;

        /// <summary>
        /// LoadAsync creates this on demand with a 10-second timeout, and its finally disposes and
        /// clears it. SearchCommand cancels it so an in-flight fetch stops before the fresh search
        /// starts.
        /// </summary>
        private CancellationTokenSource Cancellation { get; set; }

        internal double CurrentLatitude { get; set; }
        internal double CurrentLongitude { get; set; }

        public string Keyword
        {
            get => _keyword;
            set
            {
                SetProperty(ref _keyword, value);
                // Keeps the request's keywords in step with the typed text, so the next fetch uses
                // it.
                SearchRequest.Keywords = value;
            }
        }

        /// <summary>
        /// Last page loaded successfully; 0 means none yet, so the next fetch asks for page 1.
        /// </summary>
        private int PageNumber { get; set; }

        private bool _isHasMoreDate = true;

        public bool IsHasMoreDate
        {
            get => _isHasMoreDate;
            set => SetProperty(ref _isHasMoreDate, value);
        }

        private string _selectedPoiId;

        public string SelectedPoiId
        {
            get => _selectedPoiId;
            set
            {
                SetProperty(ref _selectedPoiId, value);
            }
        }

        private AmapPoiCustomerDto SelectedPoi { get; set; }

        public ICommand SearchCommand => new AsyncRelayCommand(async () =>
        {
            // Dismiss keyboard
            try
            {
                ServiceLocator.GetService<IKeyboardService>().HiddenKeyboard();
            }
            catch { }

            // Clearing Items and starting the page-1 fetch both happen on the main thread.
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                Cancellation?.Cancel();

                SelectedPoiId = null;

                PageNumber = 0;

                Items.Clear();

                await LoadAsync();
            });
        });

        public ICommand LoadMoreCommand => new AsyncRelayCommand(LoadAsync);

        public ICommand SubmitCommand => new AsyncRelayCommand(async () =>
        {
            var args = new Dictionary<string, object>();
            
            if (SelectedPoi != null)
            {
                var ret = await Microsoft.Maui.Controls.Application.Current.MainPage.ShowPopupAsync(new Dialog
                {
                    Title = "关联",
                    Message = $"是否关联高德门店{SelectedPoi.Name}?"
                });
                
                // Any result other than true, including a dismissed popup, abandons the submit.
                if (ret is not true) return;
                
                args.Add("amap", SelectedPoi);
            }

            // With nothing selected, this navigates with empty arguments.
            await GotoAsync("register", true, args);
        });

        private async Task LoadAsync()
        {
            try
            {
                IsBusy = true;

                await _semaphoreSlim.WaitAsync();

                Cancellation ??= new CancellationTokenSource(TimeSpan.FromSeconds(10));

                // For example, after two pages PageNumber is 2, so page 3 of size 10 is requested.
                // PageNumber only advances after the items are added, so a failed or cancelled
                // fetch retries the same page.
                var pageNumber = PageNumber + 1;

                var ret = await BaseDataService.SearchAroundAsync(SearchRequest, pageNumber, 10, Cancellation.Token);

                // Any non-empty page counts as more data, so paging stops only after an empty page
                // comes back.
                IsHasMoreDate = ret.Count > 0;

                var t = ret.Select(t => new AmapPoiCustomerSelectionModel(t, false, OnItemSelectionChanged)
                {
                    SelectableCheck = CheckAmapPoiCustomerSelectable
                }).ToList();

                Items.AddRange(t, NotifyCollectionChangedAction.Add);

                PageNumber = pageNumber;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                // Cancellations, including the 10-second timeout, were swallowed above; every
                // other error is tracked and shown as a toast.
                e.Track();
                await ToastUtil.Toast(e.GetPromptMessage("系统错误"));
            }
            finally
            {
                // The shared source is cleared before the semaphore is released, so the next
                // waiting fetch creates a fresh, uncancelled one.
                Cancellation.Dispose();
                Cancellation = null;
                _semaphoreSlim.Release();
                IsBusy = false;
            }
        }

        private void OnItemSelectionChanged(bool selection, AmapPoiCustomerDto model)
        {
            if (!selection)
            {
                SelectedPoiId = null;
                SelectedPoi = null;
                return;
            }

            // Unselecting every other item keeps at most one selected, although the item model
            // uses Multiple mode.
            foreach (var item in Items)
            {
                if (item.Data.AmapId != model.AmapId)
                {
                    item.IsSelected = false;
                }
            }

            SelectedPoiId = model.AmapId;
            SelectedPoi = model;
        }

        /// <summary>
        /// Points with a Distance over 1000 are refused with a toast; exactly 1000 still passes.
        /// </summary>
        private async Task<bool> CheckAmapPoiCustomerSelectable(AmapPoiCustomerDto model)
        {
            if (model.Distance > 1000)
            {
                await ToastUtil.Toast("所选门店与当前门店位置差异超过1KM，无法关联");
                return false;
            }

            return true;
        }
    }

    public class AmapPoiCustomerSelectionModel : SelectableItemModel<AmapPoiCustomerDto>
    {
        public AmapPoiCustomerSelectionModel()
        {
        }

        public AmapPoiCustomerSelectionModel(AmapPoiCustomerDto data, bool isSelected = false, Action<bool, AmapPoiCustomerDto> selectCallback = null) : base(data, isSelected, selectCallback)
        {
            // Multiple mode at the item level; the view model's selection callback is what limits
            // the page to one selection.
            SelectionMode = SelectionMode.Multiple;
        }
    }
}
