/*
 * Factory contract that creates a platform location client.
 */
namespace LanvoBex.Mobile.Framework.ALocation
{
    /// <summary>
    /// 定位创建工厂接口
    /// </summary>
    public interface ILocationFactory
    {
        ILocationClient CreateLocationClient();
    }
}
