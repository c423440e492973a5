/// <summary>
/// Declares a JNI marshalling delegate over the environment and class handles, three ints, a bool
/// and an object handle that returns bool, then binds a Java geofence listener interface for
/// managed implementers.
/// </summary>
internal delegate bool _JniMarshal_PPIIIZL_Z(nint jnienv, nint klass, int p0, int p1, int p2, bool p3, nint p4);

namespace Com.Amap.Api.Fence
{
	[global::Android.Runtime.Register("com/amap/api/fence/GeoFenceListener", "", "Com.Amap.Api.Fence.IGeoFenceListenerInvoker")]
	public interface IGeoFenceListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("onGeoFenceCreateFinished", "(Ljava/util/List;ILjava/lang/String;)V", "GetOnGeoFenceCreateFinished_Ljava_util_List_ILjava_lang_String_Handler:Com.Amap.Api.Fence.IGeoFenceListenerInvoker, AndroidMapBinding")]
		void OnGeoFenceCreateFinished(global::System.Collections.Generic.IList<global::Com.Amap.Api.Fence.GeoFence>? p0, int p1, string? p2);

	}

}
