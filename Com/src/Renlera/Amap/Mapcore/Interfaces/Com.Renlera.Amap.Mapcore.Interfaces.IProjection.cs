/*
 * Exposes a Java map projection interface to C#, with calls that take LatLng, LatLngBounds or
 * Android.Graphics points and return the converted value. Android.Graphics is imported for the
 * Point and PointF types used by the screen and map location members. CameraInfo and VisibleRegion
 * are read-only properties bound to Java getters.
 */
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/IProjection", "", "Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker")]
    public interface IProjection : IJavaObject, IDisposable, IJavaPeerable
    {
        Com.Amap.Api.Maps.Model.AMapCameraInfo CameraInfo { [Register("getCameraInfo", "()Lcom/amap/api/maps/model/AMapCameraInfo;", "GetGetCameraInfoHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")] get; }
        Com.Amap.Api.Maps.Model.VisibleRegion VisibleRegion { [Register("getVisibleRegion", "()Lcom/amap/api/maps/model/VisibleRegion;", "GetGetVisibleRegionHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")] get; }
        /// <summary>
        /// (Lcom/amap/api/maps/model/LatLng;I)F means a LatLng and an int go in and a float comes
        /// out, and with the parameters named p0 and p1 their order is the only guide to the
        /// arguments.
        /// </summary>
        [Register("calculateMapZoomer", "(Lcom/amap/api/maps/model/LatLng;I)F", "GetCalculateMapZoomer_Lcom_amap_api_maps_model_LatLng_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        float CalculateMapZoomer(Com.Amap.Api.Maps.Model.LatLng p0, int p1);
        /// <summary>
        /// Returns a TileProjection built from one LatLngBounds and two ints, p1 and p2, which must
        /// be passed in that order to match the (…II) part of the JNI signature.
        /// </summary>
        [Register("fromBoundsToTile", "(Lcom/amap/api/maps/model/LatLngBounds;II)Lcom/amap/api/maps/model/TileProjection;", "GetFromBoundsToTile_Lcom_amap_api_maps_model_LatLngBounds_IIHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        Com.Amap.Api.Maps.Model.TileProjection FromBoundsToTile(Com.Amap.Api.Maps.Model.LatLngBounds p0, int p1, int p2);
        /// <summary>
        /// Takes an integer Point, whose X and Y are ints, and returns a LatLng, which are the
        /// reverse of ToScreenLocation's argument and return types.
        /// </summary>
        [Register("fromScreenLocation", "(Landroid/graphics/Point;)Lcom/amap/api/maps/model/LatLng;", "GetFromScreenLocation_Landroid_graphics_Point_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        Com.Amap.Api.Maps.Model.LatLng FromScreenLocation(Point p0);
        [Register("getMapBounds", "(Lcom/amap/api/maps/model/LatLng;F)Lcom/amap/api/maps/model/LatLngBounds;", "GetGetMapBounds_Lcom_amap_api_maps_model_LatLng_FHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        Com.Amap.Api.Maps.Model.LatLngBounds GetMapBounds(Com.Amap.Api.Maps.Model.LatLng p0, float p1);
        [Register("toMapLenWithWin", "(I)F", "GetToMapLenWithWin_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        float ToMapLenWithWin(int p0);
        /// <summary>
        /// Returns PointF, whose coordinates are floats, while ToScreenLocation returns Point,
        /// whose coordinates are ints, so the two results need a conversion before they can be used
        /// interchangeably.
        /// </summary>
        [Register("toMapLocation", "(Lcom/amap/api/maps/model/LatLng;)Landroid/graphics/PointF;", "GetToMapLocation_Lcom_amap_api_maps_model_LatLng_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        PointF ToMapLocation(Com.Amap.Api.Maps.Model.LatLng p0);
        [Register("toScreenLocation", "(Lcom/amap/api/maps/model/LatLng;)Landroid/graphics/Point;", "GetToScreenLocation_Lcom_amap_api_maps_model_LatLng_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IProjectionInvoker, AndroidMapBinding")]
        Point ToScreenLocation(Com.Amap.Api.Maps.Model.LatLng p0);
    }

}
