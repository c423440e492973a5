using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 高德地图服务
    /// </summary>
    public interface IAMapService : IDisposable
    {
        /// <summary>
        /// 计算起点与目标点距离
        /// </summary>
        /// <param name="startLatLng">起点</param>
        /// <param name="destLatLng">目标</param>
        /// <returns></returns>
        double CalculatDistance(Latlng startLatLng, Latlng destLatLng);

        /// <summary>
        /// 选择导航
        /// </summary>
        /// <param name="addressInfo"></param>
        /// <param name="naviSelector"></param>
        void SelectNavi(AddressInfo addressInfo, INaviSelector naviSelector);

        /// <summary>
        /// Separate from IDisposable.Dispose, which this interface also requires; implementers
        /// provide both.
        /// </summary>
        void Destroy();

        /// <summary>
        /// 地址逆地理编码查询
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lng"></param>
        /// <param name="radius">半径</param>
        /// <returns></returns>
        Task<RegeoCodeAddress> RegeoSearchAsync(double lat, double lng, int radius = 500, CancellationToken cancellationToken = default);

        /// <summary>
        /// 搜索POI
        /// </summary>
        /// <param name="query"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        /// <exception cref="SearchException"></exception>
        Task<List<PoiResultItem>> SearchPoiAsync(
            PoiQuery query,
            double radius = 1000,
            CancellationToken cancellationToken = default);
    }
}
