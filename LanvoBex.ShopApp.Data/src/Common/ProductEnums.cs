namespace LanvoBex.ShopApp.Common
{
    /// <summary>
    /// 规格类型 1大 2中 3小. The big unit is the minimum saleable unit (its factor counts little
    /// units), the middle unit is the product (aux) unit.
    /// </summary>
    public enum ProductUnitType
    {
        BasicUnit = 1,
        MinSaleableUnit = BasicUnit,
        AuxUnit = 2,
        ProductUnit = AuxUnit,
        LittleUnit = 3
    }

    /// <summary>
    /// 单规格上下架状态：正常（上架）才能售卖
    /// </summary>
    public enum ProductSaleStatus
    {
        Normal = 1,
        Published = Normal,
        Sale = Normal
    }

    /// <summary>
    /// 商品查询类型
    /// </summary>
    public enum ProductQueryType
    {
        Favorite = 1,
        MostFrequent = 2,
        Sales = 3
    }

    /// <summary>
    /// 排序方式. The declaration order None, Asc, Desc is the price button's cycle in ProductFilter.
    /// </summary>
    public enum SortType
    {
        None = 0,
        NONE = None,
        Asc = 1,
        ASC = Asc,
        Ascending = Asc,
        Desc = 2,
        DESC = Desc,
        Descending = Desc
    }
}
