/*
 * A list of items plus a long TotalCount for a paged result.
 */
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data
{
    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }
        public List<T> Items { get; set; }
    }
}
