namespace LanvoBex.ShopApp.Data.Enums.Products
{
    /// <summary>
    /// 赠品的策略类型
    /// </summary>
    public enum GiftRuleType
    {
    }

    /// <summary>
    /// 图片类型：1:主图（商品图片取第一张作为主图）2:内容页顶部图3:内容页详情图
    /// </summary>
    public enum PhotoType
    {
        Main = 1,
        Top = 2,
        Detail = 3
    }
}
