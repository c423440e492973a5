/*
 * DTO bases: a non-generic root, plus a generic layer adding a typed Id and a validity flag.
 */
namespace LanvoBex.ShopApp.Data
{
    public abstract class BaseDto
    {
    }

    public abstract class BaseDto<T> : BaseDto
    {
        public virtual T Id { get; set; }

        public bool IsValid { get; set; }
    }
}
