/*
 * Holds the search screen's keyword lists and sends a ProductSearchRequestMessage carrying only
 * the given keyword. CommunityToolkit source generators turn the annotated fields into the
 * observable State and Keyword properties and the methods into SearchCommand and
 * MatchKeywordCommand.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using LanvoBex.ShopApp.Messages;

using System.Threading.Tasks;

using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.ViewModels
{
    public partial class ProductSearchViewModel : RouterViewModel
    {
        [ObservableProperty]
        string _state = "init";

        #region Keyword

        public ObservableRangeCollection<string> HotKeywords { get; } = new();

        public ObservableRangeCollection<string> HistoryKeywords { get; } = new();

        public ObservableRangeCollection<string> MatchedKeywords { get; } = new();

        [ObservableProperty]
        private string _keyword;

        [RelayCommand]
        private void Search(string keyword)
        {
            // Only the keyword is set, so filter, coupon and barcode values are not part of this
            // request.
            var message = new ProductSearchRequestMessage
            {
                Keyword = keyword
            };
            StrongReferenceMessenger.Default.Send(message);
        }

        [RelayCommand]
        private async Task MatchKeywordAsync()
        {
        }
        #endregion

    }
}
