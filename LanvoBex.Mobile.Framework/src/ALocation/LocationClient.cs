/*
 * Wraps the location client made by the platform's location factory and adds a last-known-location
 * cache. Successful fixes from the one-shot call or the observable stream are kept in a static
 * property shared by all instances and written as JSON to Preferences. When a fix fails and
 * Option.UseCache is true, the cached location is loaded from Preferences (at most once per
 * instance) and returned if it is a success. Events, StartLocation, Stop and Option go straight to
 * the wrapped client.
 */
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.ALocation
{
    public class LocationClient : ILocationClient
    {

        private const string LocationKey = "save_location";

        private const string LogTag = "LocationClient";

        private readonly ILocationClient _realClient;



        /// <summary>
        /// A single static instance, so every LocationClient constructed here hands the same
        /// LocationOption object to its wrapped client.
        /// </summary>
        private static readonly LocationOption DefaultOption = new LocationOption();

        public LocationClient()
        {
            _realClient = WPlatform.Instance.LocationFactory.CreateLocationClient();

            Option = DefaultOption;
        }

        /// <summary>
        /// Per-instance flag set after the first Preferences read, even when nothing was stored, so
        /// later failures on this instance skip the read.
        /// </summary>
        private bool CacheLoaded { get; set; }

        public void Dispose()
        {
            _realClient?.Dispose();
        }

        public event EventHandler<AMapLocationInfo> LocationChanged
        {
            add => _realClient.LocationChanged += value;
            remove => _realClient.LocationChanged -= value;
        }

        public async Task<AMapLocationInfo> StartLocationAsync(
            CancellationToken cancellationToken = default)
        {
            var location = await _realClient.StartLocationAsync(cancellationToken);
            // A null result or any non-Success code falls through to the cache fallback.
            if (location != null && location.ErrorCode == LocationErrorCode.Success)
            {
                // The save is not awaited; the in-memory cache is updated synchronously inside it,
                // while the Preferences write finishes later.
                SaveToCacheAsync(location);
                return location;
            }


            if (Option.UseCache)
            {
                if (CurrentLocationInfo == null)
                {
                    LoadCurrentLocation();
                }

                // Only a cached entry marked Success is returned; otherwise the original failed
                // result, possibly null, goes back to the caller.
                if (CurrentLocationInfo != null && CurrentLocationInfo.ErrorCode == LocationErrorCode.Success)
                {
                    return CurrentLocationInfo;
                }
            }

            return location;
        }

        public IObservable<AMapLocationInfo> ToObservable()
        {
            return _realClient.ToObservable().Select(
                location =>
                {
                    // Stricter than StartLocationAsync: a code-0 fix at exactly lat 0, lng 0
                    // counts as a failure, so it is not cached and is replaced by the cache when
                    // allowed, or else emitted as is.
                    if (location != null 
                    && location.ErrorCode == 0 && (location.Latitude != 0 || location.Longitude != 0))
                    {
                        Logger.Info($"{LogTag}: location succeed: lat:{location.Latitude}, lng:{location.Longitude}");
                        SaveToCacheAsync(location); //保存当前位置
                        return location;
                    }
                    else
                    {
                        if (Option.UseCache)
                        {
                            Logger.Info($"{LogTag}:location failed, load from cache, lat:{location?.Latitude}," +
                                            $"lng:{location?.Longitude}");
                            if (CurrentLocationInfo == null)
                            {
                                LoadCurrentLocation();
                            }

                            if (CurrentLocationInfo != null && CurrentLocationInfo.ErrorCode == LocationErrorCode.Success)
                            {
                                return CurrentLocationInfo;
                            }
                        }

                        return location;
                    }
                }
                );
        }

        public void StartLocation()
        {
            _realClient.StartLocation();
        }

        public void Stop()
        {
            _realClient.Stop();
        }

        public LocationOption Option
        {
            get => _realClient.Option;
            set => _realClient.Option = value;
        }

        private static AMapLocationInfo _currentLocation;

        /// <summary>
        /// Static, so a fix saved by one instance is the fallback for every other; the setter
        /// publishes through Interlocked.Exchange.
        /// </summary>
        public static AMapLocationInfo CurrentLocationInfo
        {
            get => _currentLocation;
            private set => Interlocked.Exchange(ref _currentLocation, value);
        }

        private async Task SaveCurrentLocationAsync(AMapLocationInfo location)
        {
            if (location != null && location.ErrorCode == LocationErrorCode.Success)
            {
                // Assigned before the first await, so callers that do not await still see the new
                // value at once; serialization and the Preferences write then run on the thread
                // pool.
                CurrentLocationInfo = location;
                await Task.Run(() =>
                {
                    var locationJson = JsonConvert.SerializeObject(location);
                    Preferences.Set(LocationKey, locationJson);
                });
            }
        }

        private Task SaveToCacheAsync(AMapLocationInfo location)
        {
            return SaveCurrentLocationAsync(location);

        }

        private void LoadCurrentLocation()
        {
            if (CacheLoaded)
                return;

            var locationJson = Preferences.Get(LocationKey, null);

            if (!string.IsNullOrEmpty(locationJson))
            {
                var locationItem = JsonConvert.DeserializeObject<AMapLocationInfo>(locationJson);
                CurrentLocationInfo = locationItem;
            }

            CacheLoaded = true;
        }

    }
}
