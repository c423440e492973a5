/*
 * Shows a two-level product category browser and turns a chosen secondary category into a product
 * search request. Primary categories load first, and the selected one decides which secondary
 * categories load next. Once secondaries load, one is picked automatically, which marks it
 * selected and broadcasts a ProductSearchRequestMessage through the strong-reference messenger.
 * Sending waits until the Blazor page reports it is initialized. The Preset ids steer the first
 * selections and are cleared after the first message is sent. Login and logout messages reload the
 * lists or clear them.
 */
using AutoMapper;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

using Mopups.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels
{

    public class ProductCategoryViewModel : MainTabViewModel
    {
        private readonly IProductService _productService = ServiceLocator.GetService<IProductService>(false);
        private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>(false);

        public ObservableRangeCollection<ProductCategoryItemModel> PrimaryCategories { get; } = new ObservableRangeCollection<ProductCategoryItemModel>();
        public ObservableRangeCollection<ProductCategoryItemModel> SecondaryCategories { get; } = new ObservableRangeCollection<ProductCategoryItemModel>();
        /// <summary>
        /// Cleared when loading secondary categories fails.
        /// </summary>
        public Queue<Action> SecondaryCategoriesLoadedCallback { get; } = new Queue<Action>();

        internal bool Initialized { get; set; }
        internal long PresetPrimaryId { get; set; }
        internal long PresetSecondaryId { get; set; }
        internal long PresetTertiaryId { get; set; }

        /// <summary>
        /// While IsBlazorPageInitialized is false, the secondary selection awaits this task, so no
        /// search message goes out until it completes.
        /// </summary>
        internal TaskCompletionSource BlazorInitializeTask = new TaskCompletionSource();
        internal bool IsBlazorPageInitialized { get; set; }

        /// <summary>
        /// Set to "normal" after primaries load, "anonymous" when not signed in, and "error" when
        /// the primary load throws.
        /// </summary>
        private string _state = "normal";
        public string State { get => _state; set => SetProperty(ref _state, value); }

        private ProductCategoryPopup _popup;
        public ICommand ToggleShowAllCategoriesCommand
        {
            // Each read builds a new Command, but the popup is created once and reused. Its
            // callbacks close the popup before acting.
            get => new Command(() =>
            {
                if (_popup == null)
                {
                    _popup = new ProductCategoryPopup(id =>
                    {
                        NavigationHelper.PopPopup();
                        // Maps the id picked in the popup back to the item in this view model's
                        // list, so the normal selection path runs.
                        var primary = PrimaryCategories.FirstOrDefault(model => model.Id == id);
                        SelectPrimaryCategoryCommand.Execute(primary);
                    })
                    {
                        ScanRequestCallback = () =>
                        {
                            NavigationHelper.PopPopup();
                            SearchCommonViewModel.Default.ScanCodeCommand.Execute(null);
                        },
                        SearchRequestCallback = () =>
                        {
                            NavigationHelper.PopPopup();
                            SearchCommonViewModel.Default.SearchCommand.Execute(null);
                        },
                    };
                }
                // Copies the current primary list into the popup on every open, so it shows the
                // latest loaded categories.
                _popup.PrimaryCategories.ReplaceRange(PrimaryCategories);
                NavigationHelper.PushPopup(_popup, false);
            });
        }

        public ICommand SelectPrimaryCategoryCommand
        {
            // Only the tapped primary is flagged as selected, and its secondaries replace the old
            // ones. An item with Id 0 also reloads the primary list afterwards.
            get => new AsyncRelayCommand<ProductCategoryItemModel>(async model =>
            {
                foreach (var category in PrimaryCategories)
                {
                    category.IsSelected = category.Id == model.Id;
                }
                await GetSecondaryCategoriesAsync(model.Id);
                if(model.Id == 0)
                {
                    await GetPrimaryCategoriesAsync();
                }
            });
        }

        public ICommand SelectSecondaryCategoryCommand
        {
            // A secondary matches only when both Id and Code agree, so items that share an Id but
            // differ in Code stay apart.
            get => new RelayCommand<ProductCategoryItemModel>(async (model) =>
            {
                foreach (var category in SecondaryCategories)
                {
                    category.IsSelected = category.Id == model.Id && category.Code == model.Code;
                }
                var message = new ProductSearchRequestMessage()
                {
                    PrimaryCategoryId = PrimaryCategories.FirstOrDefault(t => t.IsSelected)?.Id ?? 0,
                    SecondaryCategoryId = model.Id,
                    TertiaryCategoryId = PresetTertiaryId,
                    Code = model.Code,
                    Sender = this
                };
                // The message is built before waiting, so it carries the selection made at tap
                // time.
                if (!IsBlazorPageInitialized)
                {
                    await BlazorInitializeTask.Task;
                }
                StrongReferenceMessenger.Default.Send(message);
                // Presets steer only the first selection after navigation. With them at 0, later
                // loads select no primary and fall back to a secondary with Id 0 or the first one.
                PresetPrimaryId = PresetSecondaryId = PresetTertiaryId = 0;
            });
        }

        public override ICommand RefreshCommand => new AsyncRelayCommand(InitializeAsync);

        /// <summary>
        /// Anonymous users get no request at all. Otherwise the secondaries are loaded for
        /// whichever primary ended up selected, or for parent id 0 when none is.
        /// </summary>
        private async Task InitializeAsync()
        {
            if (!IsAuthenticated)
            {
                State = "anonymous";
                return;
            }

            await GetPrimaryCategoriesAsync().ContinueWith(_ =>
            {
                var id = PrimaryCategories.FirstOrDefault(t => t.IsSelected)?.Id ?? 0;
                return GetSecondaryCategoriesAsync(id);
            });
        }

        /// <summary>
        /// Requests categories with arguments (1, 0). A preset is honoured only if it is positive
        /// and present in the result. For example, preset 7 with ids {3, 7} selects 7, while preset
        /// 9 selects nothing unless an item has Id 0. The next callback runs only on success.
        /// </summary>
        private async Task GetPrimaryCategoriesAsync(Action next = null)
        {
            try
            {
                var categories = await _productService.GetCategoriesAsync(1, 0);
                var selectedPrimaryId = PresetPrimaryId > 0 && categories.Any(t => t.Id == PresetPrimaryId)
                    ? PresetPrimaryId
                    : 0;
                var models = _mapper.Map<List<ProductCategoryItemModel>>(categories);
                foreach (var model in models)
                {
                    model.IsSelected = model.Id == selectedPrimaryId;
                }
                PrimaryCategories.ReplaceRange(models);
                State = "normal";
                next?.Invoke();
            }
            catch (Exception e)
            {
                e.Track();
                State = "error";
            }
        }

        private async Task GetSecondaryCategoriesAsync(long id)
        {
            // Requests categories with arguments (2, id). Mapping happens in the callback, and the
            // collection is replaced on the main thread because it is bound to the UI.
            await _productService.GetCategoriesAsync(2, id).Subscribe(result =>
            {
                var items = _mapper.Map<List<ProductCategoryItemModel>>(result);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    SecondaryCategories.ReplaceRange(items);

                    // An empty result selects nothing, so no search message is sent.
                    if (SecondaryCategories.Count > 0)
                    {
                        // The preset secondary wins if present; otherwise the first item is used.
                        // Either way the selection command sends the search request.
                        var model = SecondaryCategories.FirstOrDefault(t => t.Id == PresetSecondaryId);
                        model ??= SecondaryCategories[0];
                        SelectSecondaryCategoryCommand.Execute(model);
                    }
                });
            }, exception =>
            {
                exception.Track();
                SecondaryCategoriesLoadedCallback.Clear();
            });
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Only managed disposal unregisters this instance from the default
                // strong-reference messenger.
                StrongReferenceMessenger.Default.UnregisterAll(this);
            }
        }

        protected override void OnAuthenticationChanged(object recipient, AuthenticationChangedMessage message)
        {
            // Message types other than Login and Logout are ignored.
            switch (message.Type)
            {
                case AuthenticationChangedType.Login:
                    RefreshCommand.Execute(null);
                    break;
                case AuthenticationChangedType.Logout:
                    State = "anonymous";
                    PrimaryCategories.Clear();
                    SecondaryCategories.Clear();
                    break;
            }
        }
    }
}
