/*
 * Chooses among navigation names; SelectNavi receives the list and a cancellation token and yields
 * an int result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 地图导航选择器
    /// </summary>
    public interface INaviSelector
    {
        Task<int> SelectNavi(IList<string> naviList, CancellationToken cancellationToken = default);
    }
}
