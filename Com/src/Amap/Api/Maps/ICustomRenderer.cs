/*
 * Binds a Java renderer interface that adds one no-argument callback to Android's GLSurfaceView
 * renderer, so implementers also supply OnSurfaceCreated, OnSurfaceChanged and OnDrawFrame.
 */
namespace Com.Amap.Api.Maps
{
	[global::Android.Runtime.Register("com/amap/api/maps/CustomRenderer", "", "Com.Amap.Api.Maps.ICustomRendererInvoker")]
	public interface ICustomRenderer : global::Android.Opengl.GLSurfaceView.IRenderer, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The registered Java name keeps its exact casing, capital O and lowercase c, since JNI
		/// looks the method up by that string.
		/// </summary>
		[global::Android.Runtime.Register("OnMapReferencechanged", "()V", "GetOnMapReferencechangedHandler:Com.Amap.Api.Maps.ICustomRendererInvoker, AndroidMapBinding")]
		void OnMapReferencechanged();

	}
}
