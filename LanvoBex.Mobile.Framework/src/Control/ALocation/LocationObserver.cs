/*
 * Observer that routes each location value by ErrorCode: Success goes to OnSucceed, anything else
 * to OnFailed, and completion to OnComplete. Errors are ignored unless a subclass overrides
 * OnError.
 */
using LanvoBex.Mobile.Framework.Services;
using System;

namespace LanvoBex.Mobile.Framework.Control.ALocation
{
    /// <summary>
    /// 定位观察者
    /// </summary>
    public class LocationObserver : IObserver<AMapLocationInfo>
    {
        public Action<AMapLocationInfo> OnSucceed { get; set; }

        public Action<AMapLocationInfo> OnFailed { get; set; }

        public Action OnComplete { get; set; }

        public virtual void OnCompleted()
        {
            OnComplete?.Invoke();
        }

        public virtual void OnError(Exception error)
        {

        }

        public void OnNext(AMapLocationInfo value)
        {
            // Expects a non-null value, since ErrorCode is read directly.
            if (value.ErrorCode == LocationErrorCode.Success)
            {
                OnSucceed?.Invoke(value);
            }
            else
            {
                OnFailed?.Invoke(value);
            }
        }
    }
}
