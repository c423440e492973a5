/*
 * Declares a map-engine contract with two members. One returns an IGLMapState for an int argument.
 * The other starts a group animation and takes an AMap.ICancelableCallback.
 */
using System;
using Android.Runtime;

namespace Com.Renlera.Amap.Api.Mapcore
{
	/// <java-name>
	/// com/renlera/amap/api/mapcore/IGLMapEngine
	/// </java-name>
	[global::Android.Runtime.Register("com/renlera/amap/api/mapcore/IGLMapEngine", "", "Com.Renlera.Amap.Api.Mapcore.IGLMapEngineInvoker")]
	public interface IGLMapEngine : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// JNI signature (I)L...IGLMapState;, so the engine is given an int and returns an
		/// IGLMapState peer.
		/// </summary>
		[global::Android.Runtime.Register("getNewMapState", "(I)Lcom/renlera/amap/api/mapcore/IGLMapState;", "GetGetNewMapState_IHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapEngineInvoker, AndroidMapBinding")]
		global::Com.Renlera.Amap.Api.Mapcore.IGLMapState GetNewMapState (int p0);

		/// <summary>
		/// Signature (IIFIIIIL...)V: the parameters are int, int, float, four more ints, then the
		/// callback. The C# parameter types must keep this exact order and these exact types for
		/// the registration to match.
		/// </summary>
		[global::Android.Runtime.Register("addGroupAnimation", "(IIFIIIILcom/amap/api/maps/AMap$CancelableCallback;)V", "GetAddGroupAnimation_IIFIIIILcom_amap_api_maps_AMap_CancelableCallback_Handler:Com.Renlera.Amap.Api.Mapcore.IGLMapEngineInvoker, AndroidMapBinding")]
		void AddGroupAnimation (int p0, int p1, float p2, int p3, int p4, int p5, int p6, global::Com.Amap.Api.Maps.AMap.ICancelableCallback p7);
	}
}
