/*
 * Binds a Java gesture listener interface with eight callbacks that a managed class implements to
 * receive gesture calls from Java. Seven of them take two floats; OnMapStable takes none.
 */
namespace Com.Amap.Api.Maps.Model
{
	[global::Android.Runtime.Register("com/amap/api/maps/model/AMapGestureListener", "", "Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker")]
	public interface IAMapGestureListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Java float and C# float are both 32-bit, so each pair of values passes through JNI
		/// unconverted.
		/// </summary>
		[global::Android.Runtime.Register("onDoubleTap", "(FF)V", "GetOnDoubleTap_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnDoubleTap(float p0, float p1);
		
		[global::Android.Runtime.Register("onDown", "(FF)V", "GetOnDown_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnDown(float p0, float p1);
		
		[global::Android.Runtime.Register("onFling", "(FF)V", "GetOnFling_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnFling(float p0, float p1);
		
		[global::Android.Runtime.Register("onLongPress", "(FF)V", "GetOnLongPress_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnLongPress(float p0, float p1);
		
		/// <summary>
		/// The only callback here with no arguments, matching its ()V JNI signature.
		/// </summary>
		[global::Android.Runtime.Register("onMapStable", "()V", "GetOnMapStableHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnMapStable();
		
		[global::Android.Runtime.Register("onScroll", "(FF)V", "GetOnScroll_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnScroll(float p0, float p1);
		
		[global::Android.Runtime.Register("onSingleTap", "(FF)V", "GetOnSingleTap_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnSingleTap(float p0, float p1);
		
		/// <summary>
		/// These members have no default bodies, so an implementer must define all eight methods,
		/// including any it ignores.
		/// </summary>
		[global::Android.Runtime.Register("onUp", "(FF)V", "GetOnUp_FFHandler:Com.Amap.Api.Maps.Model.IAMapGestureListenerInvoker, AndroidMapBinding")]
		void OnUp(float p0, float p1);

	}
}
