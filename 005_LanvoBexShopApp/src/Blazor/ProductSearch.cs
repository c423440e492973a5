namespace LanvoBex.ShopApp.Blazor
{
    using LanvoBex.ShopApp.Messages;
    using CommunityToolkit.Mvvm.Messaging;

    /// <summary>
    /// Product list of ProductSearchPage; the search view model sends the keyword searches.
    /// </summary>
    public class ProductSearch : ProductList
    {
        protected override void SendInitializedMessage()
        {
            StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<ProductSearch>(this));
        }
    }
}
