namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 定位服务错误码
    /// </summary>
    public enum LocationErrorCode
    {
        /// <summary>
        /// Must stay 0: LocationClient.ToObservable compares ErrorCode with the literal 0.
        /// </summary>
        Success = 0,
        /// <summary>
        /// 网络错误
        /// </summary>
        NetworkError,
        /// <summary>
        /// 未获取到定位结果
        /// </summary>
        NativeLocationNull,
        /// <summary>
        /// 其它错误
        /// </summary>
        OtherError, 
    }
}
