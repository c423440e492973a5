/*
 * Exposes a Java map configuration interface to C# as properties, and each get or set accessor
 * carries its own Register attribute so that it maps to a separate Java is, get or set method.
 * Members with only a getter, such as the anchor, size and zoom values, are read-only from C#.
 * AbroadEnable, AbroadState and TerrainEnable can also be written.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/IMapConfig", "", "Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker")]
    public interface IMapConfig : IJavaObject, IDisposable, IJavaPeerable
    {
        bool AbroadEnable { [Register("isAbroadEnable", "()Z", "GetIsAbroadEnableHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; [Register("setAbroadEnable", "(Z)V", "GetSetAbroadEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] set; }
        int AbroadState { [Register("getAbroadState", "()I", "GetGetAbroadStateHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; [Register("setAbroadState", "(I)V", "GetSetAbroadState_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] set; }
        int AnchorX { [Register("getAnchorX", "()I", "GetGetAnchorXHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        int AnchorY { [Register("getAnchorY", "()I", "GetGetAnchorYHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        int MapHeight { [Register("getMapHeight", "()I", "GetGetMapHeightHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        int MapWidth { [Register("getMapWidth", "()I", "GetGetMapWidthHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        /// <summary>
        /// MapZoomScale, MaxZoomLevel and MinZoomLevel are all Java floats, and nothing in the
        /// interface requires MinZoomLevel to stay at or below MaxZoomLevel.
        /// </summary>
        float MapZoomScale { [Register("getMapZoomScale", "()F", "GetGetMapZoomScaleHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        float MaxZoomLevel { [Register("getMaxZoomLevel", "()F", "GetGetMaxZoomLevelHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        float MinZoomLevel { [Register("getMinZoomLevel", "()F", "GetGetMinZoomLevelHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        /// <summary>
        /// SX and SY come back as Java doubles (()D) while SZ comes back as a float (()F), so the
        /// three values differ in precision.
        /// </summary>
        double SX { [Register("getSX", "()D", "GetGetSXHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        double SY { [Register("getSY", "()D", "GetGetSYHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        float SZ { [Register("getSZ", "()F", "GetGetSZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; }
        bool TerrainEnable { [Register("isTerrainEnable", "()Z", "GetIsTerrainEnableHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] get; [Register("setTerrainEnable", "(Z)V", "GetSetTerrainEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IMapConfigInvoker, AndroidMapBinding")] set; }
    }

}
