namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 获取定位信息委托
    /// </summary>
    public delegate void GetLocationEventHandler(AMapLocationInfo locationInfo);
}
