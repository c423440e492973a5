/*
 * Query flags and a branch id for loading product series.
 */
namespace LanvoBex.ShopApp.Data
{
    public class ExtendProductLineQueryDto
    {
        public bool IsWelnoto { get;set; }
        public bool IsHomePage { get; set; }
        public long BranchId { get; set; }
    }
}
