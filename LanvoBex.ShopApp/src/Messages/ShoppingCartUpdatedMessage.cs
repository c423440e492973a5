/*
 * Names the source of a cart update, an optional product ID that defaults to 0, and any affected
 * unit IDs.
 */
namespace LanvoBex.ShopApp.Messages
{
    public class ShoppingCartUpdatedMessage
    {
        public List<long> UnitIds { get; } = new List<long>();

        public ShoppingCartUpdatedMessage(string source, long productId = 0, params long[] unitIds)
        {
            Source = source;
            ProductId = productId;

            // A null or empty array leaves UnitIds as an empty list.
            if (unitIds != null && unitIds.Length > 0) UnitIds.AddRange(unitIds);
        }

        public string Source { get; }
        public long ProductId { get; }
    }
}
