namespace LanvoBex.ShopApp.Blazor
{
    using LanvoBex.ShopApp.Messages;
    using CommunityToolkit.Mvvm.Messaging;

    /// <summary>
    /// Product list of ProductSearchPage and SearchPage; the search view models send the keyword searches.
    /// </summary>
    public class ProductSearch : ProductList
    {
        protected override Task OnInitializedAsync()
        {
            // SearchPage's keyword search (SearchViewModel) reaches only this list.
            StrongReferenceMessenger.Default.SafeRegister<ProductSearchKeyWordsMessage>(this,
                (recipient, message) => HandleProductSearchRequestMessage(recipient, new ProductSearchRequestMessage { Keyword = message.ProductName }));
            return base.OnInitializedAsync();
        }

        protected override void SendInitializedMessage()
        {
            StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<ProductSearch>(this));
        }
    }
}
