/*
 * Carries one product ID, set at construction and read-only afterward.
 */
namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品详情请求消息
    /// </summary>
    public class ProductDetailRequestMessage
    {
        public ProductDetailRequestMessage(long id)
        {
            Id = id;
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public long Id { get; }
    }
}
