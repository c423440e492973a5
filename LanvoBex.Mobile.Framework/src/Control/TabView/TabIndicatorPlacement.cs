namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// Tab样式位置
    /// </summary>
    public enum TabIndicatorPlacement
    {
        /// <summary>
        /// 头部
        /// </summary>
        Top,
        /// <summary>
        /// 中间
        /// </summary>
        Center,
        /// <summary>
        /// 底部
        /// </summary>
        Bottom
    }
}
