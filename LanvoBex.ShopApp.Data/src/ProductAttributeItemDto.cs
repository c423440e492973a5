/*
 * Code/name product attribute whose own IsValid hides the inherited one.
 */
namespace LanvoBex.ShopApp.Data
{
    public class ProductAttributeItemDto : BaseDto<long>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsValid { get; set; }
    }
}
