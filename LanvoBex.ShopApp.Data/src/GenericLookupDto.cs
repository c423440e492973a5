/*
 * Plain long-keyed code/name lookup item that adds nothing to its base.
 */
namespace LanvoBex.ShopApp.Data
{
    public class GenericLookupDto : LookupResultDto<long>
    {
    }
}
