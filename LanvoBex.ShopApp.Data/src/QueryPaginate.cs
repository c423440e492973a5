/*
 * Holds paging and sorting settings, adjusted through chainable setters that change and return the
 * same instance.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
public class QueryPaginate
{
    public int PageNum { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    /// <summary>
    /// Both the initializers and the parameter defaults give page 1 of size 10.
    /// </summary>
    public QueryPaginate(int pageNum = 1, int pageSize = 10)
    {
        PageNum = pageNum;
        PageSize = pageSize;
    }
    public string? Sort { get; set; }

    public int Order { get; set; } = 0; //0表示降序，1表示升序

    /// <summary>
    /// Sets the page number, not a row offset: Offset(3) selects page 3.
    /// </summary>
    public QueryPaginate Offset(int start)
    {
        PageNum = start;
        return this;
    }

    public QueryPaginate Limit(int size)
    {
        PageSize = size;
        return this;
    }
    /// <summary>
    /// SortType.None clears Sort to "" and sets Order to 0. Asc gives Order 1, and Desc or any
    /// other value gives 0 (descending).
    /// </summary>
    public QueryPaginate SortBy(string sort, SortType type)
    {
        Sort = type == SortType.None ? "" : sort;
        Order = type == SortType.Asc ? 1 : type == SortType.Desc ? 0 : 0;
        return this;
    }

    public static QueryPaginate New()
    {
        return new QueryPaginate(1, 10);
    }
    
    /// <summary>
    /// Builds a new instance on every access, holding page 1 with page size int.MaxValue.
    /// </summary>
    public static QueryPaginate Maximum =>
        new QueryPaginate(1, int.MaxValue);

    /// <summary>
    /// Emits only paging, e.g. "pageNum=2&amp;pageSize=20"; Sort and Order are left out.
    /// </summary>
    public override string ToString()
    {
        return String.Join("&", $"pageNum={PageNum}",$"pageSize={PageSize}");
    }
}
