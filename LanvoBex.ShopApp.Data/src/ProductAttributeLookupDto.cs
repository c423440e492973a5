/*
 * Long-keyed code/name lookup for product attributes that adds nothing to its base.
 */
namespace LanvoBex.ShopApp.Data
{
    public class ProductAttributeLookupDto : LookupResultDto<long>
    {
    }
}
