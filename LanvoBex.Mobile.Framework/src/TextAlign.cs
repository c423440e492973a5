/*
 * Three alignment values for text: start, center or end.
 */
namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 枚举文字的顺序
    /// </summary>
    public enum TextAlign
    {
        AlignStart,

        AlignCenter,

        AlignEnd
    }
}
