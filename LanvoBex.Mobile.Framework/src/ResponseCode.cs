namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 响应消息返回码
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        ///成功
        /// </summary>
        Succeed = 0,

        /// <summary>
        ///错误
        /// </summary>
        Error = 1,

        /// <summary>
        ///异常
        /// </summary>
        Exception = 2,
    };
}
