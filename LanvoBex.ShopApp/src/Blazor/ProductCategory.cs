namespace LanvoBex.ShopApp.Blazor
{
    using LanvoBex.ShopApp.Messages;
    using CommunityToolkit.Mvvm.Messaging;

    /// <summary>
    /// Product list of the category tab (ProductCategoryPage); the category view model sends the
    /// searches for the selected categories.
    /// </summary>
    public class ProductCategory : ProductList
    {
        protected override void SendInitializedMessage()
        {
            StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<ProductCategory>(this));
        }
    }
}
