namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品详情加载完成消息
    /// </summary>
    public class ProductDetailInitializedMessage
    {
    }
}
