/*
 * Lookup item with virtual Code and Name over a typed Id.
 */
namespace LanvoBex.ShopApp.Data
{
    public class LookupResultDto<TKey> : BaseDto<TKey>
    {
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
}
