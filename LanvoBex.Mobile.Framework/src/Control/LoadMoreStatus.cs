namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// 加载状态
    /// </summary>
    public enum LoadMoreStatus
    {
        /// <summary>
        /// 空闲状态
        /// </summary>
        IDLE,

        /// <summary>
        /// 正在加载状态
        /// </summary>
        LOADING,

        /// <summary>
        /// 已全部加载
        /// </summary>
        END,

        /// <summary>
        /// 加载失败
        /// </summary>
        FAIL,

        /// <summary>
        /// 重新加载
        /// </summary>
        RELOADING

    }
}
