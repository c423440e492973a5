/*
 * Carries a product name set at construction, which receivers can still reassign.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ProductSearchKeyWordsMessage
    {
        public ProductSearchKeyWordsMessage(string productName) => ProductName = productName;

        public string ProductName { get; set; }
    }
}
