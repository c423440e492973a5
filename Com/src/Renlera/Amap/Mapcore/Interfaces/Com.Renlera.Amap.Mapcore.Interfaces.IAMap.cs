/*
 * Declares the managed binding of a Java map-controller interface, so that C# code can drive the
 * map core through JNI. Every property accessor and method carries a Register attribute. That
 * attribute holds the Java method name, its JNI type descriptor, and a connector naming a handler
 * on IAMapInvoker in the AndroidMapBinding assembly. Calls from C# reach Java through the invoker,
 * and Java reaches managed implementers through those handlers. The members cover camera moves,
 * overlay creation, listener add, remove and set calls, GL surface callbacks, and activity pause
 * and resume. The interface keeps no state of its own; every value lives in the Java object behind
 * the peer.
 */
using Android.Runtime;
using Android.Util;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Com.Amap.Api.Maps.Model.Amap3dmodeltile;
using Com.Amap.Api.Maps.Model.Particle;
using Com.Renlera.Amap.Api.Mapcore;
using System;
using System.Collections.Generic;
using Javax.Microedition.Khronos.Egl;
using Javax.Microedition.Khronos.Opengles;
using Android.OS;
using Android.Locations;
using Android.Views;
using Java.Lang;

namespace Com.Renlera.Amap.Mapcore.Interfaces;

/// <summary>
/// The first argument is the Java type name in slash form. The empty second argument is the
/// signature slot, which only members fill. The third names IAMapInvoker, the type used to wrap a
/// Java object that implements this interface when no managed class is registered for it.
/// Inheriting IJavaObject and IJavaPeerable ties each implementer to a JNI reference, and
/// IDisposable lets callers release that managed peer, after which it has no live handle to call
/// through. Keep the first string equal to the Java name, or type lookup fails at runtime.
/// </summary>
[Register("com/renlera/amap/mapcore/interfaces/IAMap", "", "Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker")]
public interface IAMap : IJavaObject, IDisposable, IJavaPeerable
{
    /// <summary>
    /// Only a getter is declared, so this interface offers no way to replace the projection object.
    /// The value is a Com.Amap.Api.Maps.Projection wrapping what Java returns. A Java object return
    /// may be null, so callers should check it before use.
    /// </summary>
    Projection AMapProjection {
        // The descriptor ()Lcom/amap/api/maps/Projection; means no arguments and an object of that
        // exact Java class as the return. The connector GetGetAMapProjectionHandler is built as
        // Get plus the Java name getAMapProjection plus Handler, which is why Get appears twice.
        // Renaming the Java method therefore means changing the Java name and the connector
        // together.
        [Register("getAMapProjection", "()Lcom/amap/api/maps/Projection;", "GetGetAMapProjectionHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only accessor returning a UiSettings object. Like the projection it is a Java object
    /// reference and may be null. Whether repeated reads yield the same Java instance is decided by
    /// the Java side, not here.
    /// </summary>
    UiSettings AMapUiSettings {
        // In the descriptor ()Lcom/amap/api/maps/UiSettings;, the L...; form marks a class
        // reference. The primitive getters further down use single letters instead, such as F, I,
        // J and Z. The handler GetGetAMapUiSettingsHandler follows the same pattern of Get, Java
        // name, Handler.
        [Register("getAMapUiSettings", "()Lcom/amap/api/maps/UiSettings;", "GetGetAMapUiSettingsHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// The C# name mirrors the Java getter getCamerInfo letter for letter. Renaming the C# member
    /// leaves the JNI binding intact, since only the Register string is used for lookup, but it
    /// breaks existing C# callers that use this name.
    /// </summary>
    AMapCameraInfo CamerInfo {
        // Returns an AMapCameraInfo from ()Lcom/amap/api/maps/model/AMapCameraInfo;. That class
        // lives in the model package, unlike Projection and UiSettings, which sit directly in
        // com/amap/api/maps. The using directives at the top of the file let both short names
        // resolve.
        [Register("getCamerInfo", "()Lcom/amap/api/maps/model/AMapCameraInfo;", "GetGetCamerInfoHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Single here and F in the descriptor both mean a 32-bit IEEE float, so the value crosses JNI
    /// without conversion loss. No unit or range is stated anywhere in this interface.
    /// </summary>
    Single CameraAngle {
        // ()F means no arguments and a float return. As a primitive the result is never null,
        // unlike the object-returning getters. No setter is declared, so this interface exposes
        // the angle only for reading.
        [Register("getCameraAngle", "()F", "GetGetCameraAngleHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// The property shares its name with its type, CameraPosition. Inside an implementing class,
    /// CameraPosition.Member can bind to either the type or the property depending on context. A
    /// namespace-qualified name removes the ambiguity when static members of the type are wanted.
    /// </summary>
    CameraPosition CameraPosition {
        // Descriptor ()Lcom/amap/api/maps/model/CameraPosition;. MoveCamera, AnimateCamera,
        // AnimateCameraWithCallback and AnimateCameraWithDurationAndCallback are separate Java
        // calls. This interface does not say whether a read right after an animated update sees
        // the start or the target position.
        [Register("getCameraPosition", "()Lcom/amap/api/maps/model/CameraPosition;", "GetGetCameraPositionHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only string from getCurrentWorldVectorMapStyle. It is distinct from the settable
    /// WorldVectorMapStyle further down; the two map to different Java methods. Nothing in this
    /// interface guarantees they return the same text after a set.
    /// </summary>
    string CurrentWorldVectorMapStyle {
        // ()Ljava/lang/String; returns a Java String, which surfaces as a .NET string. Java
        // strings are references, so the value may be null. Code comparing styles should handle
        // null rather than call methods on the result directly.
        [Register("getCurrentWorldVectorMapStyle", "()Ljava/lang/String;", "GetGetCurrentWorldVectorMapStyleHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Int64 matches the J descriptor, a signed 64-bit Java long. CreateGLOverlay, declared below,
    /// returns a value of the same width from an int argument. Nothing here converts either value
    /// to IntPtr or releases it, so callers should treat both as opaque numbers.
    /// </summary>
    Int64 GlOverlayMgrPtr {
        // ()J means no arguments and a long return. GetGetGlOverlayMgrPtrHandler is the handler
        // used when Java calls getGlOverlayMgrPtr on a managed implementation of this interface.
        [Register("getGlOverlayMgrPtr", "()J", "GetGetGlOverlayMgrPtrHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write boolean whose getter and setter are two separate Java methods, isIndoorEnabled
    /// and setIndoorEnabled. Because both exist, the C# property drops the Is prefix. Compare
    /// IsMaploaded below, which has only a getter and keeps it. Indoor callbacks are registered
    /// separately through AddOnIndoorBuildingActiveListener and SetOnIndoorBuildingActiveListener.
    /// </summary>
    bool IndoorEnabled {
        // Z is the JNI descriptor for Java boolean, an unsigned 8-bit value that JNI treats as
        // true or false. It arrives as a C# bool with no further mapping.
        [Register("isIndoorEnabled", "()Z", "GetIsIndoorEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (Z)V takes one boolean and returns nothing, so the setter cannot report whether Java
        // accepted the change. Read IndoorEnabled back if the resulting state matters. The
        // connector suffix _Z encodes the parameter descriptor, which distinguishes this handler
        // name from the getter's.
        [Register("setIndoorEnabled", "(Z)V", "GetSetIndoorEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-only accessor whose property and type share the name InfoWindowAnimationManager. The
    /// same type-versus-member resolution applies as for CameraPosition. The result is a Java
    /// object reference and may be null.
    /// </summary>
    InfoWindowAnimationManager InfoWindowAnimationManager {
        // Descriptor ()Lcom/amap/api/maps/InfoWindowAnimationManager;. The info-window adapter is
        // installed through the two SetInfoWindowAdapter overloads below. Java tells those
        // overloads apart only by their parameter classes, CommonInfoWindowAdapter and
        // InfoWindowAdapter.
        [Register("getInfoWindowAnimationManager", "()Lcom/amap/api/maps/InfoWindowAnimationManager;", "GetGetInfoWindowAnimationManagerHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Getter-only boolean from isMaploaded. With no setter, the property keeps the Is prefix.
    /// IndoorEnabled, TrafficEnabled, MyLocationEnabled and TouchPoiEnable each pair an is getter
    /// with a setter and drop it. The lowercase l in loaded is carried over from the Java name.
    /// </summary>
    bool IsMaploaded {
        // ()Z returns the state at the moment of the call. For a callback, the interface also
        // offers AddOnMapLoadedListener, SetOnMaploadedListener and RemoveOnMapLoadedListener.
        [Register("isMaploaded", "()Z", "GetIsMaploadedHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Returns an Android.OS.Handler. Work posted to a Handler runs on the Looper that handler is
    /// bound to, so posted work must not block that thread. QueueEvent, declared below, is a
    /// separate way to submit an IRunnable, and nothing in this interface ties it to this handler.
    /// </summary>
    Handler MainHandler {
        // ()Landroid/os/Handler; is a platform class, so the returned object is the standard
        // Android Handler wrapper rather than a map SDK type. It may be null, since the descriptor
        // is an object reference.
        [Register("getMainHandler", "()Landroid/os/Handler;", "GetGetMainHandlerHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only string from getMapContentApprovalNumber. It is one of three approval-number
    /// getters, alongside SatelliteImageApprovalNumber and TerrainApprovalNumber. All three use the
    /// same ()Ljava/lang/String; shape and none has a setter.
    /// </summary>
    string MapContentApprovalNumber {
        // GetGetMapContentApprovalNumberHandler must match a method on IAMapInvoker exactly. The
        // connector is resolved by name at runtime, so a typo on either side shows up then and not
        // when the code is built.
        [Register("getMapContentApprovalNumber", "()Ljava/lang/String;", "GetGetMapContentApprovalNumberHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    Int32 MapHeight {
        [Register("getMapHeight", "()I", "GetGetMapHeightHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Returns IList&lt;Marker&gt;, but the descriptor ()Ljava/util/List; carries no element type,
    /// because Java generics are erased. The Marker element type is asserted by this declaration,
    /// and nothing in the JNI descriptor enforces it.
    /// </summary>
    IList<Marker> MapScreenMarkers {
        // The list crosses JNI as a java.util.List. Whether the managed IList is a live view of
        // the Java list or a separate one is decided outside this interface, so code should not
        // rely on edits to it reaching the map. AddMarker and AddMarkers are the declared ways to
        // add markers.
        [Register("getMapScreenMarkers", "()Ljava/util/List;", "GetGetMapScreenMarkersHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write int bound to getMapTextZIndex and setMapTextZIndex. The Int32 type allows the
    /// full signed range; which values Java accepts is not stated here. SetMapTextEnable, declared
    /// below, is a separate member.
    /// </summary>
    Int32 MapTextZIndex {
        [Register("getMapTextZIndex", "()I", "GetGetMapTextZIndexHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (I)V returns nothing, so an unaccepted index cannot come back as a status code through
        // this signature. Any failure can only surface as an exception.
        [Register("setMapTextZIndex", "(I)V", "GetSetMapTextZIndex_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Int map type read and written through getMapType and setMapType. The meaning of each integer
    /// is not defined in this interface, so this file gives no way to check a value before passing
    /// it.
    /// </summary>
    Int32 MapType {
        [Register("getMapType", "()I", "GetGetMapTypeHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (I)V setter with handler GetSetMapType_IHandler. Like the other void setters it returns
        // no status, and nothing here orders it against ReloadMap or other calls.
        [Register("setMapType", "(I)V", "GetSetMapType_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    Int32 MapWidth {
        // The connector GetGetMapWidthHandler sits beside GetGetMapHeightHandler on IAMapInvoker.
        // Renaming one Java getter requires editing only its own Register strings.
        [Register("getMapWidth", "()I", "GetGetMapWidthHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write float bound to getMaxZoomLevel and setMaxZoomLevel. Nothing here requires the
    /// maximum to stay at or above MinZoomLevel, so a caller setting both should consider the
    /// order. ResetMinMaxZoomPreference below is a separate, argument-free call.
    /// </summary>
    Single MaxZoomLevel {
        // ()F getter. A Java float can carry NaN and infinities, and Single can hold them, so the
        // type alone does not guarantee a finite zoom value.
        [Register("getMaxZoomLevel", "()F", "GetGetMaxZoomLevelHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (F)V setter with handler suffix _F. A float passes through JNI unchanged, so Java
        // receives the exact Single given here.
        [Register("setMaxZoomLevel", "(F)V", "GetSetMaxZoomLevel_FHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-write float paired with MaxZoomLevel, through getMinZoomLevel and setMinZoomLevel. For
    /// example, setting MinZoomLevel to 10 while MaxZoomLevel is 5 is not rejected by anything in
    /// this interface. Any such check belongs to the Java side or the caller.
    /// </summary>
    Single MinZoomLevel {
        // ()F getter. As with the maximum, only the Java name and the connector string distinguish
        // it from its counterpart.
        [Register("getMinZoomLevel", "()F", "GetGetMinZoomLevelHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (F)V setter. A managed implementer of this interface receives this call from Java
        // through GetSetMinZoomLevel_FHandler, so that handler must exist on IAMapInvoker under
        // this exact name.
        [Register("setMinZoomLevel", "(F)V", "GetSetMinZoomLevel_FHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-only Android.Locations.Location, the platform location class rather than a map SDK
    /// type. It is an object reference and may be null, so callers must check before reading
    /// coordinates from it.
    /// </summary>
    Location MyLocation {
        // Descriptor ()Landroid/location/Location;. How this value relates to MyLocationEnabled,
        // SetLocationSource or AddOnMyLocationChangeListener is decided by the Java
        // implementation. This interface declares them independently.
        [Register("getMyLocation", "()Landroid/location/Location;", "GetGetMyLocationHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write boolean that drops the Is prefix because it pairs isMyLocationEnabled with
    /// setMyLocationEnabled. The related MyLocationStyle property and SetMyLocationType method are
    /// separate members.
    /// </summary>
    bool MyLocationEnabled {
        // ()Z getter with handler GetIsMyLocationEnabledHandler. The connector keeps Is from the
        // Java name even though the property omits it.
        [Register("isMyLocationEnabled", "()Z", "GetIsMyLocationEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (Z)V setter with handler GetSetMyLocationEnabled_ZHandler. SetLocationSource, which
        // takes an ILocationSource, is a distinct member, and no order between the two is stated
        // here.
        [Register("setMyLocationEnabled", "(Z)V", "GetSetMyLocationEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-write property whose type and name are both MyLocationStyle, so the type-versus-member
    /// resolution described for CameraPosition applies. SetMyLocationRotateAngle, marked Obsolete,
    /// and SetMyLocationType are separate calls.
    /// </summary>
    MyLocationStyle MyLocationStyle {
        // Getter with descriptor ()Lcom/amap/api/maps/model/MyLocationStyle;. The returned object
        // may be null. This interface does not say whether edits to the returned object affect the
        // map without writing it back through the setter.
        [Register("getMyLocationStyle", "()Lcom/amap/api/maps/model/MyLocationStyle;", "GetGetMyLocationStyleHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // Setter (Lcom/amap/api/maps/model/MyLocationStyle;)V. The connector's parameter part,
        // _Lcom_amap_api_maps_model_MyLocationStyle_, is the class descriptor with its slashes and
        // semicolon turned into underscores.
        [Register("setMyLocationStyle", "(Lcom/amap/api/maps/model/MyLocationStyle;)V", "GetSetMyLocationStyle_Lcom_amap_api_maps_model_MyLocationStyle_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-only int from getNativeEngineID. This interface defines no meaning for the number, and
    /// no member here takes it back as an argument.
    /// </summary>
    Int32 NativeEngineID {
        [Register("getNativeEngineID", "()I", "GetGetNativeEngineIDHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Int64 from ()J, the same width as GlOverlayMgrPtr and the CreateGLOverlay result. Like them
    /// it is exposed as a number rather than IntPtr, and nothing here releases or dereferences it.
    /// </summary>
    Int64 NativeMapController {
        // Handler GetGetNativeMapControllerHandler. The getter returns a primitive long, so an
        // absent value cannot be null and would have to be a number, which this interface does not
        // define.
        [Register("getNativeMapController", "()J", "GetGetNativeMapControllerHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write int bound to getRenderMode and setRenderMode; its values are not defined here.
    /// SetRenderFps, SetRunLowFrame, RequestRender and ResetRenderTime are separate members, with
    /// no stated order relative to it.
    /// </summary>
    Int32 RenderMode {
        [Register("getRenderMode", "()I", "GetGetRenderModeHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (I)V setter. As a void method it can report failure only by exception. Its handler
        // GetSetRenderMode_IHandler follows the setter pattern of Java name plus parameter
        // descriptor.
        [Register("setRenderMode", "(I)V", "GetSetRenderMode_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    Int32 SX {
        // Handler GetGetSXHandler on IAMapInvoker. The C# name keeps both capitals from the Java
        // name.
        [Register("getSX", "()I", "GetGetSXHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only Int32 bound to getSY through ()I, the same shape as SX; no setter is declared.
    /// </summary>
    Int32 SY {
        // Handler GetGetSYHandler. SX and SY are read with two separate calls; no member here
        // returns both at once.
        [Register("getSY", "()I", "GetGetSYHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Second of the three approval-number strings, bound to getSatelliteImageApprovalNumber with
    /// no setter. As a Java String it may come back null.
    /// </summary>
    string SatelliteImageApprovalNumber {
        // ()Ljava/lang/String; with handler GetGetSatelliteImageApprovalNumberHandler. This
        // interface does no parsing or validation of the text.
        [Register("getSatelliteImageApprovalNumber", "()Ljava/lang/String;", "GetGetSatelliteImageApprovalNumberHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only float from getScalePerPixel; its unit is not stated here. As a primitive it has no
    /// null case, but zero or NaN is representable in the type.
    /// </summary>
    Single ScalePerPixel {
        // ()F with handler GetGetScalePerPixelHandler. For example, dividing a distance of 100f by
        // a returned 0f gives PositiveInfinity in C# rather than an exception, so code scaling by
        // this value should guard against zero.
        [Register("getScalePerPixel", "()F", "GetGetScalePerPixelHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only float from getSkyHeight with no setter; its unit is not stated in this interface.
    /// </summary>
    Single SkyHeight {
        // ()F with handler GetGetSkyHeightHandler. Like the other float getters it returns a
        // 32-bit value that needs no conversion in C#.
        [Register("getSkyHeight", "()F", "GetGetSkyHeightHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Last of the three approval-number getters, bound to getTerrainApprovalNumber. There is no
    /// setter, and the Java String may be null.
    /// </summary>
    string TerrainApprovalNumber {
        // ()Ljava/lang/String; with handler GetGetTerrainApprovalNumberHandler. The three approval
        // getters differ only in Java name and handler name, so another one would follow the same
        // pattern of Java name, descriptor and connector.
        [Register("getTerrainApprovalNumber", "()Ljava/lang/String;", "GetGetTerrainApprovalNumberHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write boolean through isTouchPoiEnable and setTouchPoiEnable. The C# name ends in
    /// Enable rather than Enabled because it mirrors the Java names exactly. POI click callbacks
    /// are registered separately through AddOnPOIClickListener or SetOnPOIClickListener.
    /// </summary>
    bool TouchPoiEnable {
        // ()Z getter with handler GetIsTouchPoiEnableHandler. The connector keeps the Is prefix
        // from the Java name even though the property drops it.
        [Register("isTouchPoiEnable", "()Z", "GetIsTouchPoiEnableHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (Z)V setter with handler GetSetTouchPoiEnable_ZHandler. No status is returned, so
        // reading TouchPoiEnable back is the way to see the resulting value.
        [Register("setTouchPoiEnable", "(Z)V", "GetSetTouchPoiEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Read-write boolean through isTrafficEnabled and setTrafficEnabled. Traffic styling is set
    /// through separate members, SetTrafficStyleWithTexture and SetTrafficStyleWithTextureData,
    /// which take byte arrays.
    /// </summary>
    bool TrafficEnabled {
        // ()Z getter with handler GetIsTrafficEnabledHandler. Again the connector keeps Is while
        // the property name omits it.
        [Register("isTrafficEnabled", "()Z", "GetIsTrafficEnabledHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // (Z)V setter. Nothing in this interface says whether the texture-style members must be
        // called before or after this one.
        [Register("setTrafficEnabled", "(Z)V", "GetSetTrafficEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    /// <summary>
    /// Property and type are both named View, of type Android.Views.View. Inside an implementing
    /// class, View.Something can bind to either the type or this property. Writing
    /// Android.Views.View in full removes the ambiguity for static members.
    /// </summary>
    View View {
        // ()Landroid/view/View; returns a platform view. It may be null, as any object reference
        // can be, and no setter is declared to replace it.
        [Register("getView", "()Landroid/view/View;", "GetGetViewHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-only string from getWorldVectorMapLanguage. The language is set through the separate
    /// SetMapLanguage method, which takes a string. This interface does not say the two use the
    /// same value format.
    /// </summary>
    string WorldVectorMapLanguage {
        // ()Ljava/lang/String; with handler GetGetWorldVectorMapLanguageHandler. A null result is
        // possible because the descriptor is an object reference.
        [Register("getWorldVectorMapLanguage", "()Ljava/lang/String;", "GetGetWorldVectorMapLanguageHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
    }

    /// <summary>
    /// Read-write string bound to getWorldVectorMapStyle and setWorldVectorMapStyle, distinct from
    /// the read-only CurrentWorldVectorMapStyle above. LoadWorldVectorMap(bool) is another separate
    /// member, and no order between them is stated here.
    /// </summary>
    string WorldVectorMapStyle {
        // ()Ljava/lang/String; getter. In C#, == on the returned string compares text, so two
        // reads returning equal text compare equal whatever Java objects they came from.
        [Register("getWorldVectorMapStyle", "()Ljava/lang/String;", "GetGetWorldVectorMapStyleHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        get;
        // Setter (Ljava/lang/String;)V with connector suffix _Ljava_lang_String_, the String
        // descriptor with slashes and semicolon mapped to underscores. The C# string type admits
        // null, and what Java does with a null style is not stated here.
        [Register("setWorldVectorMapStyle", "(Ljava/lang/String;)V", "GetSetWorldVectorMapStyle_Ljava_lang_String_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
        set;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='accelerateNetworkInChinese' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("accelerateNetworkInChinese", "(Z)V", "GetAccelerateNetworkInChinese_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AccelerateNetworkInChinese(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='add3DModelTileOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.amap3dmodeltile.AMap3DModelTileOverlayOptions']]"
    [Register("add3DModelTileOverlay", "(Lcom/amap/api/maps/model/amap3dmodeltile/AMap3DModelTileOverlayOptions;)Lcom/amap/api/maps/model/amap3dmodeltile/AMap3DModelTileOverlay;", "GetAdd3DModelTileOverlay_Lcom_amap_api_maps_model_amap3dmodeltile_AMap3DModelTileOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    AMap3DModelTileOverlay Add3DModelTileOverlay(AMap3DModelTileOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addAMapAppResourceListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.AMapAppResourceRequestListener']]"
    [Register("addAMapAppResourceListener", "(Lcom/amap/api/maps/AMap$AMapAppResourceRequestListener;)V", "GetAddAMapAppResourceListener_Lcom_amap_api_maps_AMap_AMapAppResourceRequestListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddAMapAppResourceListener(AMap.IAMapAppResourceRequestListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addArc' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.ArcOptions']]"
    [Register("addArc", "(Lcom/amap/api/maps/model/ArcOptions;)Lcom/amap/api/maps/model/Arc;", "GetAddArc_Lcom_amap_api_maps_model_ArcOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Arc AddArc(ArcOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addBuildingOverlay' and count(parameter)=0]"
    [Register("addBuildingOverlay", "()Lcom/amap/api/maps/model/BuildingOverlay;", "GetAddBuildingOverlayHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    BuildingOverlay AddBuildingOverlay();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addCircle' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.CircleOptions']]"
    [Register("addCircle", "(Lcom/amap/api/maps/model/CircleOptions;)Lcom/amap/api/maps/model/Circle;", "GetAddCircle_Lcom_amap_api_maps_model_CircleOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Circle AddCircle(CircleOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addCrossVector' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.CrossOverlayOptions']]"
    [Register("addCrossVector", "(Lcom/amap/api/maps/model/CrossOverlayOptions;)Lcom/amap/api/maps/model/CrossOverlay;", "GetAddCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    CrossOverlay AddCrossVector(CrossOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addGLModel' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.GL3DModelOptions']]"
    [Register("addGLModel", "(Lcom/amap/api/maps/model/GL3DModelOptions;)Lcom/amap/api/maps/model/GL3DModel;", "GetAddGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    GL3DModel AddGLModel(GL3DModelOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addGLTFOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.GLTFOverlayOptions']]"
    [Register("addGLTFOverlay", "(Lcom/amap/api/maps/model/GLTFOverlayOptions;)Lcom/amap/api/maps/model/GLTFOverlay;", "GetAddGLTFOverlay_Lcom_amap_api_maps_model_GLTFOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    GLTFOverlay AddGLTFOverlay(GLTFOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addGroundOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.GroundOverlayOptions']]"
    [Register("addGroundOverlay", "(Lcom/amap/api/maps/model/GroundOverlayOptions;)Lcom/amap/api/maps/model/GroundOverlay;", "GetAddGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    GroundOverlay AddGroundOverlay(GroundOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addHeatMapGridLayer' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.HeatMapGridLayerOptions']]"
    [Register("addHeatMapGridLayer", "(Lcom/amap/api/maps/model/HeatMapGridLayerOptions;)Lcom/amap/api/maps/model/HeatMapGridLayer;", "GetAddHeatMapGridLayer_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    HeatMapGridLayer AddHeatMapGridLayer(HeatMapGridLayerOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addHeatMapLayer' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.HeatMapLayerOptions']]"
    [Register("addHeatMapLayer", "(Lcom/amap/api/maps/model/HeatMapLayerOptions;)Lcom/amap/api/maps/model/HeatMapLayer;", "GetAddHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    HeatMapLayer AddHeatMapLayer(HeatMapLayerOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMVTTileOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.MVTTileOverlayOptions']]"
    [Register("addMVTTileOverlay", "(Lcom/amap/api/maps/model/MVTTileOverlayOptions;)Lcom/amap/api/maps/model/MVTTileOverlay;", "GetAddMVTTileOverlay_Lcom_amap_api_maps_model_MVTTileOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    MVTTileOverlay AddMVTTileOverlay(MVTTileOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMarker' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.MarkerOptions']]"
    [Register("addMarker", "(Lcom/amap/api/maps/model/MarkerOptions;)Lcom/amap/api/maps/model/Marker;", "GetAddMarker_Lcom_amap_api_maps_model_MarkerOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Marker AddMarker(MarkerOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMarkers' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList'] and parameter[2][@type='boolean']]"
    [Register("addMarkers", "(Ljava/util/ArrayList;Z)Ljava/util/ArrayList;", "GetAddMarkers_Ljava_util_ArrayList_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    IList<Marker> AddMarkers(IList<MarkerOptions> p0, bool p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMultiPointOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.MultiPointOverlayOptions']]"
    [Register("addMultiPointOverlay", "(Lcom/amap/api/maps/model/MultiPointOverlayOptions;)Lcom/amap/api/maps/model/MultiPointOverlay;", "GetAddMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    MultiPointOverlay AddMultiPointOverlay(MultiPointOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addNaviRouteOverlay' and count(parameter)=0]"
    [Register("addNaviRouteOverlay", "()Lcom/amap/api/maps/model/RouteOverlay;", "GetAddNaviRouteOverlayHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    RouteOverlay AddNaviRouteOverlay();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addNavigateArrow' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.NavigateArrowOptions']]"
    [Register("addNavigateArrow", "(Lcom/amap/api/maps/model/NavigateArrowOptions;)Lcom/amap/api/maps/model/NavigateArrow;", "GetAddNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    NavigateArrow AddNavigateArrow(NavigateArrowOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCameraChangeListener']]"
    [Register("addOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", "GetAddOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnCameraChangeListener(AMap.IOnCameraChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
    [Register("addOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "GetAddOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnIndoorBuildingActiveListener(AMap.IOnIndoorBuildingActiveListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
    [Register("addOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "GetAddOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnInfoWindowClickListener(AMap.IOnInfoWindowClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
    [Register("addOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "GetAddOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMapClickListener(AMap.IOnMapClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapLoadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
    [Register("addOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "GetAddOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMapLoadedListener(AMap.IOnMapLoadedListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
    [Register("addOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "GetAddOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMapLongClickListener(AMap.IOnMapLongClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapTouchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapTouchListener']]"
    [Register("addOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", "GetAddOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMapTouchListener(AMap.IOnMapTouchListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerClickListener']]"
    [Register("addOnMarkerClickListener", "(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V", "GetAddOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMarkerClickListener(AMap.IOnMarkerClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerDragListener']]"
    [Register("addOnMarkerDragListener", "(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V", "GetAddOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMarkerDragListener(AMap.IOnMarkerDragListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMyLocationChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMyLocationChangeListener']]"
    [Register("addOnMyLocationChangeListener", "(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V", "GetAddOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnMyLocationChangeListener(AMap.IOnMyLocationChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnPOIClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPOIClickListener']]"
    [Register("addOnPOIClickListener", "(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V", "GetAddOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnPOIClickListener(AMap.IOnPOIClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPolylineClickListener']]"
    [Register("addOnPolylineClickListener", "(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V", "GetAddOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AddOnPolylineClickListener(AMap.IOnPolylineClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addParticleOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.particle.ParticleOverlayOptions']]"
    [Register("addParticleOverlay", "(Lcom/amap/api/maps/model/particle/ParticleOverlayOptions;)Lcom/amap/api/maps/model/particle/ParticleOverlay;", "GetAddParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    ParticleOverlay AddParticleOverlay(ParticleOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addPolygon' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.PolygonOptions']]"
    [Register("addPolygon", "(Lcom/amap/api/maps/model/PolygonOptions;)Lcom/amap/api/maps/model/Polygon;", "GetAddPolygon_Lcom_amap_api_maps_model_PolygonOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Polygon AddPolygon(PolygonOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addPolyline' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.PolylineOptions']]"
    [Register("addPolyline", "(Lcom/amap/api/maps/model/PolylineOptions;)Lcom/amap/api/maps/model/Polyline;", "GetAddPolyline_Lcom_amap_api_maps_model_PolylineOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Polyline AddPolyline(PolylineOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addText' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.TextOptions']]"
    [Register("addText", "(Lcom/amap/api/maps/model/TextOptions;)Lcom/amap/api/maps/model/Text;", "GetAddText_Lcom_amap_api_maps_model_TextOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Text AddText(TextOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addTileOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.TileOverlayOptions']]"
    [Register("addTileOverlay", "(Lcom/amap/api/maps/model/TileOverlayOptions;)Lcom/amap/api/maps/model/TileOverlay;", "GetAddTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    TileOverlay AddTileOverlay(TileOverlayOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='animateCamera' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.CameraUpdate']]"
    [Register("animateCamera", "(Lcom/amap/api/maps/CameraUpdate;)V", "GetAnimateCamera_Lcom_amap_api_maps_CameraUpdate_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AnimateCamera(CameraUpdate p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='animateCameraWithCallback' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.CameraUpdate'] and parameter[2][@type='com.amap.api.maps.AMap.CancelableCallback']]"
    [Register("animateCameraWithCallback", "(Lcom/amap/api/maps/CameraUpdate;Lcom/amap/api/maps/AMap$CancelableCallback;)V", "GetAnimateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AnimateCameraWithCallback(CameraUpdate p0, AMap.ICancelableCallback p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='animateCameraWithDurationAndCallback' and count(parameter)=3 and parameter[1][@type='com.amap.api.maps.CameraUpdate'] and parameter[2][@type='long'] and parameter[3][@type='com.amap.api.maps.AMap.CancelableCallback']]"
    [Register("animateCameraWithDurationAndCallback", "(Lcom/amap/api/maps/CameraUpdate;JLcom/amap/api/maps/AMap$CancelableCallback;)V", "GetAnimateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void AnimateCameraWithDurationAndCallback(CameraUpdate p0, Int64 p1, AMap.ICancelableCallback p2);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='calculateZoomToSpanLevel' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.amap.api.maps.model.LatLng'] and parameter[6][@type='com.amap.api.maps.model.LatLng']]"
    [Register("calculateZoomToSpanLevel", "(IIIILcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)Landroid/util/Pair;", "GetCalculateZoomToSpanLevel_IIIILcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Pair CalculateZoomToSpanLevel(Int32 p0, Int32 p1, Int32 p2, Int32 p3, LatLng p4, LatLng p5);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='canStopMapRender' and count(parameter)=0]"
    [Register("canStopMapRender", "()Z", "GetCanStopMapRenderHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    bool CanStopMapRender();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='changeSurface' and count(parameter)=3 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
    [Register("changeSurface", "(Ljavax/microedition/khronos/opengles/GL10;II)V", "GetChangeSurface_Ljavax_microedition_khronos_opengles_GL10_IIHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void ChangeSurface(IGL10 p0, Int32 p1, Int32 p2);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='checkMapState' and count(parameter)=1 and parameter[1][@type='com.renlera.amap.api.mapcore.IGLMapState']]"
    [Register("checkMapState", "(Lcom/renlera/amap/api/mapcore/IGLMapState;)V", "GetCheckMapState_Lcom_renlera_amap_api_mapcore_IGLMapState_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void CheckMapState(IGLMapState p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='clear' and count(parameter)=0]"
    [Register("clear", "()V", "GetClearHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Clear();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='clear' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("clear", "(Z)V", "GetClear_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Clear(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='createGLOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("createGLOverlay", "(I)J", "GetCreateGLOverlay_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Int64 CreateGLOverlay(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='createSurface' and count(parameter)=2 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='javax.microedition.khronos.egl.EGLConfig']]"
    [Register("createSurface", "(Ljavax/microedition/khronos/opengles/GL10;Ljavax/microedition/khronos/egl/EGLConfig;)V", "GetCreateSurface_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void CreateSurface(IGL10 p0, EGLConfig p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='destroy' and count(parameter)=0]"
    [Register("destroy", "()V", "GetDestroyHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Destroy();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='destroySurface' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("destroySurface", "(I)V", "GetDestroySurface_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void DestroySurface(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='drawFrame' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.opengles.GL10']]"
    [Register("drawFrame", "(Ljavax/microedition/khronos/opengles/GL10;)V", "GetDrawFrame_Ljavax_microedition_khronos_opengles_GL10_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void DrawFrame(IGL10 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getLatLngRect' and count(parameter)=1 and parameter[1][@type='com.renlera.amap.mapcore.DPoint[]']]"
    [Register("getLatLngRect", "([Lcom/renlera/amap/mapcore/DPoint;)V", "GetGetLatLngRect_arrayLcom_renlera_amap_mapcore_DPoint_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void GetLatLngRect(DPoint[] p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getMapPrintScreen' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.onMapPrintScreenListener']]"
    [Register("getMapPrintScreen", "(Lcom/amap/api/maps/AMap$onMapPrintScreenListener;)V", "GetGetMapPrintScreen_Lcom_amap_api_maps_AMap_onMapPrintScreenListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void GetMapPrintScreen(AMap.IOnMapPrintScreenListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getMapScreenShot' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.AMap.OnMapScreenShotListener'] and parameter[2][@type='boolean']]"
    [Register("getMapScreenShot", "(Lcom/amap/api/maps/AMap$OnMapScreenShotListener;Z)V", "GetGetMapScreenShot_Lcom_amap_api_maps_AMap_OnMapScreenShotListener_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void GetMapScreenShot(AMap.IOnMapScreenShotListener p0, bool p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getProjectionMatrix' and count(parameter)=0]"
    [Register("getProjectionMatrix", "()[F", "GetGetProjectionMatrixHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Single[] GetProjectionMatrix();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getViewMatrix' and count(parameter)=0]"
    [Register("getViewMatrix", "()[F", "GetGetViewMatrixHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Single[] GetViewMatrix();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='getZoomToSpanLevel' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.model.LatLng'] and parameter[2][@type='com.amap.api.maps.model.LatLng']]"
    [Register("getZoomToSpanLevel", "(Lcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)F", "GetGetZoomToSpanLevel_Lcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Single GetZoomToSpanLevel(LatLng p0, LatLng p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='hideBuildings' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
    [Register("hideBuildings", "(Ljava/util/List;)I", "GetHideBuildings_Ljava_util_List_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    Int32 HideBuildings(IList<LatLng> p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='loadWorldVectorMap' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("loadWorldVectorMap", "(Z)V", "GetLoadWorldVectorMap_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void LoadWorldVectorMap(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='moveCamera' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.CameraUpdate']]"
    [Register("moveCamera", "(Lcom/amap/api/maps/CameraUpdate;)V", "GetMoveCamera_Lcom_amap_api_maps_CameraUpdate_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void MoveCamera(CameraUpdate p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onActivityPause' and count(parameter)=0]"
    [Register("onActivityPause", "()V", "GetOnActivityPauseHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void OnActivityPause();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onActivityResume' and count(parameter)=0]"
    [Register("onActivityResume", "()V", "GetOnActivityResumeHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void OnActivityResume();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onChangeFinish' and count(parameter)=0]"
    [Register("onChangeFinish", "()V", "GetOnChangeFinishHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void OnChangeFinish();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onFling' and count(parameter)=0]"
    [Register("onFling", "()V", "GetOnFlingHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void OnFling();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onIndoorBuildingActivity' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
    [Register("onIndoorBuildingActivity", "(I[B)V", "GetOnIndoorBuildingActivity_IarrayBHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void OnIndoorBuildingActivity(Int32 p0, byte[] p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
    [Register("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    bool OnTouchEvent(MotionEvent p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='queueEvent' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
    [Register("queueEvent", "(Ljava/lang/Runnable;)V", "GetQueueEvent_Ljava_lang_Runnable_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void QueueEvent(IRunnable p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='reloadMap' and count(parameter)=0]"
    [Register("reloadMap", "()V", "GetReloadMapHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void ReloadMap();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeAMapAppResourceListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.AMapAppResourceRequestListener']]"
    [Register("removeAMapAppResourceListener", "(Lcom/amap/api/maps/AMap$AMapAppResourceRequestListener;)V", "GetRemoveAMapAppResourceListener_Lcom_amap_api_maps_AMap_AMapAppResourceRequestListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveAMapAppResourceListener(AMap.IAMapAppResourceRequestListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCameraChangeListener']]"
    [Register("removeOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", "GetRemoveOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnCameraChangeListener(AMap.IOnCameraChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
    [Register("removeOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "GetRemoveOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnIndoorBuildingActiveListener(AMap.IOnIndoorBuildingActiveListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
    [Register("removeOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "GetRemoveOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnInfoWindowClickListener(AMap.IOnInfoWindowClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
    [Register("removeOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "GetRemoveOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMapClickListener(AMap.IOnMapClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMapLoadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
    [Register("removeOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "GetRemoveOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMapLoadedListener(AMap.IOnMapLoadedListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
    [Register("removeOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "GetRemoveOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMapLongClickListener(AMap.IOnMapLongClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMapTouchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapTouchListener']]"
    [Register("removeOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", "GetRemoveOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMapTouchListener(AMap.IOnMapTouchListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerClickListener']]"
    [Register("removeOnMarkerClickListener", "(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V", "GetRemoveOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMarkerClickListener(AMap.IOnMarkerClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerDragListener']]"
    [Register("removeOnMarkerDragListener", "(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V", "GetRemoveOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMarkerDragListener(AMap.IOnMarkerDragListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnMyLocationChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMyLocationChangeListener']]"
    [Register("removeOnMyLocationChangeListener", "(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V", "GetRemoveOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnMyLocationChangeListener(AMap.IOnMyLocationChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnPOIClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPOIClickListener']]"
    [Register("removeOnPOIClickListener", "(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V", "GetRemoveOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnPOIClickListener(AMap.IOnPOIClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removeOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPolylineClickListener']]"
    [Register("removeOnPolylineClickListener", "(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V", "GetRemoveOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RemoveOnPolylineClickListener(AMap.IOnPolylineClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removecache' and count(parameter)=0]"
    [Register("removecache", "()V", "GetRemovecacheHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Removecache();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='removecache' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCacheRemoveListener']]"
    [Register("removecache", "(Lcom/amap/api/maps/AMap$OnCacheRemoveListener;)V", "GetRemovecache_Lcom_amap_api_maps_AMap_OnCacheRemoveListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Removecache(AMap.IOnCacheRemoveListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='renderSurface' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.opengles.GL10']]"
    [Register("renderSurface", "(Ljavax/microedition/khronos/opengles/GL10;)V", "GetRenderSurface_Ljavax_microedition_khronos_opengles_GL10_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RenderSurface(IGL10 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='requestRender' and count(parameter)=0]"
    [Register("requestRender", "()V", "GetRequestRenderHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void RequestRender();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='resetMinMaxZoomPreference' and count(parameter)=0]"
    [Register("resetMinMaxZoomPreference", "()V", "GetResetMinMaxZoomPreferenceHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void ResetMinMaxZoomPreference();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='resetRenderTime' and count(parameter)=0]"
    [Register("resetRenderTime", "()V", "GetResetRenderTimeHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void ResetRenderTime();

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='set3DBuildingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("set3DBuildingEnabled", "(Z)V", "GetSet3DBuildingEnabled_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void Set3DBuildingEnabled(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setAMapGestureListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.AMapGestureListener']]"
    [Register("setAMapGestureListener", "(Lcom/amap/api/maps/model/AMapGestureListener;)V", "GetSetAMapGestureListener_Lcom_amap_api_maps_model_AMapGestureListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetAMapGestureListener(IAMapGestureListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCenterToPixel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
    [Register("setCenterToPixel", "(II)V", "GetSetCenterToPixel_IIHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCenterToPixel(Int32 p0, Int32 p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setConstructingRoadEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setConstructingRoadEnable", "(Z)V", "GetSetConstructingRoadEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetConstructingRoadEnable(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCustomMapStyle' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.CustomMapStyleOptions']]"
    [Register("setCustomMapStyle", "(Lcom/amap/api/maps/model/CustomMapStyleOptions;)V", "GetSetCustomMapStyle_Lcom_amap_api_maps_model_CustomMapStyleOptions_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCustomMapStyle(CustomMapStyleOptions p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCustomMapStyleID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register("setCustomMapStyleID", "(Ljava/lang/String;)V", "GetSetCustomMapStyleID_Ljava_lang_String_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCustomMapStyleID(string p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCustomMapStylePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register("setCustomMapStylePath", "(Ljava/lang/String;)V", "GetSetCustomMapStylePath_Ljava_lang_String_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCustomMapStylePath(string p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCustomRenderer' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.CustomRenderer']]"
    [Register("setCustomRenderer", "(Lcom/amap/api/maps/CustomRenderer;)V", "GetSetCustomRenderer_Lcom_amap_api_maps_CustomRenderer_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCustomRenderer(ICustomRenderer p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setCustomTextureResourcePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register("setCustomTextureResourcePath", "(Ljava/lang/String;)V", "GetSetCustomTextureResourcePath_Ljava_lang_String_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetCustomTextureResourcePath(string p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setIndoorBuildingInfo' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.IndoorBuildingInfo']]"
    [Register("setIndoorBuildingInfo", "(Lcom/amap/api/maps/model/IndoorBuildingInfo;)V", "GetSetIndoorBuildingInfo_Lcom_amap_api_maps_model_IndoorBuildingInfo_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetIndoorBuildingInfo(IndoorBuildingInfo p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setInfoWindowAdapter' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.CommonInfoWindowAdapter']]"
    [Register("setInfoWindowAdapter", "(Lcom/amap/api/maps/AMap$CommonInfoWindowAdapter;)V", "GetSetInfoWindowAdapter_Lcom_amap_api_maps_AMap_CommonInfoWindowAdapter_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetInfoWindowAdapter(AMap.ICommonInfoWindowAdapter p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setInfoWindowAdapter' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.InfoWindowAdapter']]"
    [Register("setInfoWindowAdapter", "(Lcom/amap/api/maps/AMap$InfoWindowAdapter;)V", "GetSetInfoWindowAdapter_Lcom_amap_api_maps_AMap_InfoWindowAdapter_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetInfoWindowAdapter(AMap.IInfoWindowAdapter p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setLoadOfflineData' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setLoadOfflineData", "(Z)V", "GetSetLoadOfflineData_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetLoadOfflineData(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setLocationSource' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.LocationSource']]"
    [Register("setLocationSource", "(Lcom/amap/api/maps/LocationSource;)V", "GetSetLocationSource_Lcom_amap_api_maps_LocationSource_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetLocationSource(ILocationSource p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMapCustomEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setMapCustomEnable", "(Z)V", "GetSetMapCustomEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMapCustomEnable(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMapLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register("setMapLanguage", "(Ljava/lang/String;)V", "GetSetMapLanguage_Ljava_lang_String_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMapLanguage(string p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMapStatusLimits' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.LatLngBounds']]"
    [Register("setMapStatusLimits", "(Lcom/amap/api/maps/model/LatLngBounds;)V", "GetSetMapStatusLimits_Lcom_amap_api_maps_model_LatLngBounds_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMapStatusLimits(LatLngBounds p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMapTextEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setMapTextEnable", "(Z)V", "GetSetMapTextEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMapTextEnable(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMaskLayerParams' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='long']]"
    [Register("setMaskLayerParams", "(IIIIIJ)V", "GetSetMaskLayerParams_IIIIIJHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMaskLayerParams(Int32 p0, Int32 p1, Int32 p2, Int32 p3, Int32 p4, Int64 p5);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMyLocationRotateAngle' and count(parameter)=1 and parameter[1][@type='float']]"
    [System.Obsolete("deprecated")]
    [Register("setMyLocationRotateAngle", "(F)V", "GetSetMyLocationRotateAngle_FHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMyLocationRotateAngle(Single p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setMyLocationType' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("setMyLocationType", "(I)V", "GetSetMyLocationType_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetMyLocationType(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setNaviLabelEnable' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
    [Register("setNaviLabelEnable", "(ZII)V", "GetSetNaviLabelEnable_ZIIHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetNaviLabelEnable(bool p0, Int32 p1, Int32 p2);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCameraChangeListener']]"
    [Register("setOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", "GetSetOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnCameraChangeListener(AMap.IOnCameraChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
    [Register("setOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "GetSetOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnIndoorBuildingActiveListener(AMap.IOnIndoorBuildingActiveListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
    [Register("setOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "GetSetOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnInfoWindowClickListener(AMap.IOnInfoWindowClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
    [Register("setOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "GetSetOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMapClickListener(AMap.IOnMapClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
    [Register("setOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "GetSetOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMapLongClickListener(AMap.IOnMapLongClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMapTouchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapTouchListener']]"
    [Register("setOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", "GetSetOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMapTouchListener(AMap.IOnMapTouchListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMaploadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
    [Register("setOnMaploadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "GetSetOnMaploadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMaploadedListener(AMap.IOnMapLoadedListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerClickListener']]"
    [Register("setOnMarkerClickListener", "(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V", "GetSetOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMarkerClickListener(AMap.IOnMarkerClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerDragListener']]"
    [Register("setOnMarkerDragListener", "(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V", "GetSetOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMarkerDragListener(AMap.IOnMarkerDragListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMultiPointClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMultiPointClickListener']]"
    [Register("setOnMultiPointClickListener", "(Lcom/amap/api/maps/AMap$OnMultiPointClickListener;)V", "GetSetOnMultiPointClickListener_Lcom_amap_api_maps_AMap_OnMultiPointClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMultiPointClickListener(AMap.IOnMultiPointClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnMyLocationChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMyLocationChangeListener']]"
    [Register("setOnMyLocationChangeListener", "(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V", "GetSetOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnMyLocationChangeListener(AMap.IOnMyLocationChangeListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnPOIClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPOIClickListener']]"
    [Register("setOnPOIClickListener", "(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V", "GetSetOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnPOIClickListener(AMap.IOnPOIClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPolylineClickListener']]"
    [Register("setOnPolylineClickListener", "(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V", "GetSetOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetOnPolylineClickListener(AMap.IOnPolylineClickListener p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setRenderFps' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("setRenderFps", "(I)V", "GetSetRenderFps_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetRenderFps(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setRoadArrowEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setRoadArrowEnable", "(Z)V", "GetSetRoadArrowEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetRoadArrowEnable(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setRunLowFrame' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setRunLowFrame", "(Z)V", "GetSetRunLowFrame_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetRunLowFrame(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setTrafficStyleWithTexture' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.amap.api.maps.model.MyTrafficStyle']]"
    [Register("setTrafficStyleWithTexture", "([BLcom/amap/api/maps/model/MyTrafficStyle;)V", "GetSetTrafficStyleWithTexture_arrayBLcom_amap_api_maps_model_MyTrafficStyle_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetTrafficStyleWithTexture(byte[] p0, MyTrafficStyle p1);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setTrafficStyleWithTextureData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
    [Register("setTrafficStyleWithTextureData", "([B)V", "GetSetTrafficStyleWithTextureData_arrayBHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetTrafficStyleWithTextureData(byte[] p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setVisibilityEx' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("setVisibilityEx", "(I)V", "GetSetVisibilityEx_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetVisibilityEx(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setZOrderOnTop' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register("setZOrderOnTop", "(Z)V", "GetSetZOrderOnTop_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetZOrderOnTop(bool p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setZoomScaleParam' and count(parameter)=1 and parameter[1][@type='float']]"
    [Register("setZoomScaleParam", "(F)V", "GetSetZoomScaleParam_FHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void SetZoomScaleParam(Single p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='showHideBuildings' and count(parameter)=1 and parameter[1][@type='int']]"
    [Register("showHideBuildings", "(I)V", "GetShowHideBuildings_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void ShowHideBuildings(Int32 p0);

    // Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='stopAnimation' and count(parameter)=0]"
    [Register("stopAnimation", "()V", "GetStopAnimationHandler:Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker, AndroidMapBinding")]
    void StopAnimation();
}
