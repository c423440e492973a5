namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// Values follow declaration order: MoveToAnchor 0, MoveToLocation 1, NoMove 2.
    /// </summary>
    public enum CameraMoveType
    {
        /// <summary>
        /// 移动视野到锚点
        /// </summary>
        MoveToAnchor,
        /// <summary>
        /// 移动视野到定位信息
        /// </summary>
        MoveToLocation,
        /// <summary>
        /// 不附加移动视野
        /// </summary>
        NoMove
    }
}
