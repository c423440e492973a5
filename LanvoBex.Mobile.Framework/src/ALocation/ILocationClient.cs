/*
 * Contract for a disposable location source: a change event, a one-shot async fix, an observable
 * stream, start and stop calls, and a settable LocationOption.
 */
using LanvoBex.Mobile.Framework.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.ALocation
{
    /// <summary>
    /// 定位客户端
    /// </summary>
    public interface ILocationClient : IDisposable
    {
        public event EventHandler<AMapLocationInfo> LocationChanged;
        /// <summary>
        /// 独立定位接口
        /// </summary>
        Task<AMapLocationInfo> StartLocationAsync(CancellationToken cancellationToken = default);

        IObservable<AMapLocationInfo> ToObservable();

        void StartLocation();

        void Stop();


        LocationOption Option { get; set; }
    }
}
