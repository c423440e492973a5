namespace LanvoBex.ShopApp.Common
{
    public static class SortTypeExtensions
    {
        /// <summary>
        /// 排序方式: asc 或 desc; no sort gives an empty text.
        /// </summary>
        public static string GetAbbreviation(this SortType type)
        {
            return type switch
            {
                SortType.Asc => "asc",
                SortType.Desc => "desc",
                _ => ""
            };
        }
    }
}
