/// <summary>
/// Declares a JNI marshalling delegate taking the environment and class handles plus three ints and
/// returning float, and binds a Java map view interface whose single method takes one boolean.
/// </summary>
internal delegate float _JniMarshal_PPIII_F(nint jnienv, nint klass, int p0, int p1, int p2);

namespace Com.Amap.Api.Maps
{
	[global::Android.Runtime.Register("com/amap/api/maps/BaseMapView", "", "Com.Amap.Api.Maps.IBaseMapViewInvoker")]
	public interface IBaseMapView : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("loadWorldVectorMap", "(Z)V", "GetLoadWorldVectorMap_ZHandler:Com.Amap.Api.Maps.IBaseMapViewInvoker, AndroidMapBinding")]
		void LoadWorldVectorMap(bool p0);

	}
}
