/*
 * Exposes a Java map UI-settings interface to C#, turning each Java is/get and set pair into one
 * read-write C# property whose accessors carry separate Register attributes. Java methods with no
 * matching getter, or that take an extra argument, are bound as plain methods instead. Property
 * values cross JNI as booleans or ints, and the logo margin-rate calls add floats. A managed
 * implementer must be a Java peer, because the interface extends IJavaObject and IJavaPeerable.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/IUiSettings", "", "Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker")]
    public interface IUiSettings : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Reading CompassEnabled calls Java isCompassEnabled and writing it calls
        /// setCompassEnabled, and each Register name must match its Java method exactly, or the JNI
        /// lookup fails for that direction only.
        /// </summary>
        bool CompassEnabled { [Register("isCompassEnabled", "()Z", "GetIsCompassEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setCompassEnabled", "(Z)V", "GetSetCompassEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool GestureScaleByMapCenter { [Register("isGestureScaleByMapCenter", "()Z", "GetIsGestureScaleByMapCenterHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setGestureScaleByMapCenter", "(Z)V", "GetSetGestureScaleByMapCenter_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool IndoorSwitchEnabled { [Register("isIndoorSwitchEnabled", "()Z", "GetIsIndoorSwitchEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setIndoorSwitchEnabled", "(Z)V", "GetSetIndoorSwitchEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool LogoEnable { [Register("isLogoEnable", "()Z", "GetIsLogoEnableHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setLogoEnable", "(Z)V", "GetSetLogoEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        int LogoPosition { [Register("getLogoPosition", "()I", "GetGetLogoPositionHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setLogoPosition", "(I)V", "GetSetLogoPosition_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool MyLocationButtonEnabled { [Register("isMyLocationButtonEnabled", "()Z", "GetIsMyLocationButtonEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setMyLocationButtonEnabled", "(Z)V", "GetSetMyLocationButtonEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool RotateGesturesEnabled { [Register("isRotateGesturesEnabled", "()Z", "GetIsRotateGesturesEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setRotateGesturesEnabled", "(Z)V", "GetSetRotateGesturesEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool ScaleControlsEnabled { [Register("isScaleControlsEnabled", "()Z", "GetIsScaleControlsEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setScaleControlsEnabled", "(Z)V", "GetSetScaleControlsEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool ScrollGesturesEnabled { [Register("isScrollGesturesEnabled", "()Z", "GetIsScrollGesturesEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setScrollGesturesEnabled", "(Z)V", "GetSetScrollGesturesEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool TiltGesturesEnabled { [Register("isTiltGesturesEnabled", "()Z", "GetIsTiltGesturesEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setTiltGesturesEnabled", "(Z)V", "GetSetTiltGesturesEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool ZoomControlsEnabled { [Register("isZoomControlsEnabled", "()Z", "GetIsZoomControlsEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setZoomControlsEnabled", "(Z)V", "GetSetZoomControlsEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        bool ZoomGesturesEnabled { [Register("isZoomGesturesEnabled", "()Z", "GetIsZoomGesturesEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setZoomGesturesEnabled", "(Z)V", "GetSetZoomGesturesEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        /// <summary>
        /// ZoomInByScreenCenter and GestureScaleByMapCenter are separate booleans with their own
        /// Java accessors, and through this interface setting one does not set the other.
        /// </summary>
        bool ZoomInByScreenCenter { [Register("isZoomInByScreenCenter", "()Z", "GetIsZoomInByScreenCenterHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setZoomInByScreenCenter", "(Z)V", "GetSetZoomInByScreenCenter_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        int ZoomPosition { [Register("getZoomPosition", "()I", "GetGetZoomPositionHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] get; [Register("setZoomPosition", "(I)V", "GetSetZoomPosition_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")] set; }
        /// <summary>
        /// Stays a method rather than becoming a property because it takes an int argument, and it
        /// pairs with SetLogoMarginRate, whose first argument is also an int.
        /// </summary>
        [Register("getLogoMarginRate", "(I)F", "GetGetLogoMarginRate_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        float GetLogoMarginRate(int p0);
        /// <summary>
        /// ()V means no argument and no result, so a caller gets no indication through this binding
        /// of whether a refresh took place.
        /// </summary>
        [Register("requestRefreshLogo", "()V", "GetRequestRefreshLogoHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        void RequestRefreshLogo();
        /// <summary>
        /// Has no Java getter, so it is bound as a method, and the interface does not tie it to the
        /// individual gesture properties such as ScrollGesturesEnabled or ZoomGesturesEnabled.
        /// </summary>
        [Register("setAllGesturesEnabled", "(Z)V", "GetSetAllGesturesEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        void SetAllGesturesEnabled(bool p0);
        /// <summary>
        /// SetLogoBottomMargin and SetLogoLeftMargin have no getters, so C# cannot read back
        /// through this interface the margins they set.
        /// </summary>
        [Register("setLogoBottomMargin", "(I)V", "GetSetLogoBottomMargin_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        void SetLogoBottomMargin(int p0);
        [Register("setLogoLeftMargin", "(I)V", "GetSetLogoLeftMargin_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        void SetLogoLeftMargin(int p0);
        /// <summary>
        /// (IF)V means an int p0 followed by a float p1, where the int has the same JNI type as
        /// GetLogoMarginRate's argument, and whether a later get with that int returns this float
        /// depends on the implementation.
        /// </summary>
        [Register("setLogoMarginRate", "(IF)V", "GetSetLogoMarginRate_IFHandler:Com.Renlera.Amap.Mapcore.Interfaces.IUiSettingsInvoker, AndroidMapBinding")]
        void SetLogoMarginRate(int p0, float p1);
    }

}
