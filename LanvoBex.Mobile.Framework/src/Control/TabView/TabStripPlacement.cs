namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// Tab组件显示位置
    /// </summary>
    public enum TabStripPlacement
    {

        /// <summary>
        /// 头部显示
        /// </summary>
        Top,
        /// <summary>
        /// 尾部显示
        /// </summary>
        Bottom,
    }
}
