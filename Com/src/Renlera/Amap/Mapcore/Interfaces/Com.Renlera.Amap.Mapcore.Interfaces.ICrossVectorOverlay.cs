/*
 * Exposes a Java overlay interface to C#, so managed code can call a Java object's remove,
 * attribute, data, listener, image-mode and visibility methods through the named invoker type, or
 * implement the interface itself so that Java can call into it. Each member's Register attribute
 * pairs the C# member with its Java method name and JNI signature. It also names the connector on
 * the invoker type in the AndroidMapBinding assembly that wires calls from Java to managed code.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/ICrossVectorOverlay", "", "Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker")]
    public interface ICrossVectorOverlay : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("remove", "()V", "GetRemoveHandler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void Remove();
        [Register("setAttribute", "(Lcom/renlera/ae/gmap/gloverlay/AVectorCrossAttr;)V", "GetSetAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_Handler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void SetAttribute(Com.Renlera.AE.Gmap.Gloverlay.AVectorCrossAttr p0);
        [Register("setData", "([B)I", "GetSetData_arrayBHandler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        int SetData(byte[] p0);
        /// <summary>
        /// The $ in the Java type name marks an interface nested inside CrossOverlay, which the
        /// binding exposes as the managed nested type CrossOverlay.IGenerateCrossImageListener.
        /// </summary>
        [Register("setGenerateCrossImageListener", "(Lcom/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener;)V", "GetSetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void SetGenerateCrossImageListener(Com.Amap.Api.Maps.Model.CrossOverlay.IGenerateCrossImageListener p0);
        [Register("setImageMode", "(Z)V", "GetSetImageMode_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void SetImageMode(bool p0);
        [Register("setOnCrossVectorUpdateListener", "(Lcom/amap/api/maps/model/CrossOverlay$OnCrossVectorUpdateListener;)V", "GetSetOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void SetOnCrossVectorUpdateListener(Com.Amap.Api.Maps.Model.CrossOverlay.IOnCrossVectorUpdateListener p0);
        [Register("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker, AndroidMapBinding")]
        void SetVisible(bool p0);
    }

}
