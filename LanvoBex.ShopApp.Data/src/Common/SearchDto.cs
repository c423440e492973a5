namespace LanvoBex.ShopApp.Data.Common
{
    /// <summary>
    /// 搜索联想词
    /// </summary>
    public class SearchKeyDto
    {
    }

    /// <summary>
    /// 热门搜索词
    /// </summary>
    public class SearchHotDto
    {
        public string Keyword { get; set; }
    }
}
