/*
 * Category query by parent id, hierarchy level and name.
 */
namespace LanvoBex.ShopApp.Data
{
    public class ProductCategoryQueryDto
    {
        public long ParentId { get; set; }
        public int Hierarchy { get; set; }
        public string Name { get; set; }
    }
}
