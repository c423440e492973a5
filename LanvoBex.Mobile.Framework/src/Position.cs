/*
 * Four directions for an arrow: left, above, right or below.
 */
namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 枚举箭头所需要的定向
    /// </summary>
    public enum Position
    {
        Left,

        Above,

        Right,

        Below
    }
}
