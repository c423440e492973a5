/*
 * Three alignment values for an arrow: start, center or end.
 */
namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 枚举箭头的顺序
    /// </summary>
    public enum ArrowAlign
    {
        AlignStart,

        AlignCenter,

        AlignEnd
    }
}
