namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品分类标签初始化完成消息
    /// </summary>
    public class ProductCategoryInitializedMessage
    {
    }
}
