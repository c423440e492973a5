/*
 * Binds a Java nearby-search object. Its members register and remove listeners, query nearby info
 * either synchronously or with a void asynchronous call, upload info once or through an automatic
 * start/stop pair, clear user info, and destroy the object. Every method maps through its Register
 * attribute to a Java name and JNI signature, and calls dispatch through INearbySearchInvoker
 * handlers in AndroidMapBinding. The user id, the listeners and the automatic upload are all state
 * held on the Java object behind this interface.
 */
namespace Com.Amap.Api.Services.Interfaces {
	[Android.Runtime.Register ("com/amap/api/services/interfaces/INearbySearch", "", "Com.Amap.Api.Services.Interfaces.INearbySearchInvoker")]
	public interface INearbySearch : Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI type NearbySearch$NearbyListener is a nested Java interface, exposed in .NET as
		/// NearbySearch.INearbyListener. This method and RemoveNearbyListener take the same type.
		/// </summary>
		[Android.Runtime.Register ("addNearbyListener", "(Lcom/amap/api/services/nearby/NearbySearch$NearbyListener;)V", "GetAddNearbyListener_Lcom_amap_api_services_nearby_NearbySearch_NearbyListener_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void AddNearbyListener (global::Com.Amap.Api.Services.Nearby.NearbySearch.INearbyListener? p0);

		[Android.Runtime.Register ("clearUserInfoAsyn", "()V", "GetClearUserInfoAsynHandler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void ClearUserInfoAsyn ();

		[Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void Destroy ();

		[Android.Runtime.Register ("removeNearbyListener", "(Lcom/amap/api/services/nearby/NearbySearch$NearbyListener;)V", "GetRemoveNearbyListener_Lcom_amap_api_services_nearby_NearbySearch_NearbyListener_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void RemoveNearbyListener (global::Com.Amap.Api.Services.Nearby.NearbySearch.INearbyListener? p0);

		/// <summary>
		/// This returns a NearbySearchResult directly. SearchNearbyInfoAsyn takes the same query
		/// type but returns void, so its outcome is not available from the call itself.
		/// </summary>
		[Android.Runtime.Register ("searchNearbyInfo", "(Lcom/amap/api/services/nearby/NearbySearch$NearbyQuery;)Lcom/amap/api/services/nearby/NearbySearchResult;", "GetSearchNearbyInfo_Lcom_amap_api_services_nearby_NearbySearch_NearbyQuery_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Nearby.NearbySearchResult? SearchNearbyInfo (global::Com.Amap.Api.Services.Nearby.NearbySearch.NearbyQuery? p0);

		[Android.Runtime.Register ("searchNearbyInfoAsyn", "(Lcom/amap/api/services/nearby/NearbySearch$NearbyQuery;)V", "GetSearchNearbyInfoAsyn_Lcom_amap_api_services_nearby_NearbySearch_NearbyQuery_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void SearchNearbyInfoAsyn (global::Com.Amap.Api.Services.Nearby.NearbySearch.NearbyQuery? p0);

		[Android.Runtime.Register ("setUserID", "(Ljava/lang/String;)V", "GetSetUserID_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void SetUserID (string? p0);

		/// <summary>
		/// The signature ends in I, a Java int, which maps to p1. Nothing in this interface gives a
		/// unit or range for that value.
		/// </summary>
		[Android.Runtime.Register ("startUploadNearbyInfoAuto", "(Lcom/amap/api/services/nearby/UploadInfoCallback;I)V", "GetStartUploadNearbyInfoAuto_Lcom_amap_api_services_nearby_UploadInfoCallback_IHandler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void StartUploadNearbyInfoAuto (global::Com.Amap.Api.Services.Nearby.IUploadInfoCallback? p0, int p1);

		[Android.Runtime.Register ("stopUploadNearbyInfoAuto", "()V", "GetStopUploadNearbyInfoAutoHandler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void StopUploadNearbyInfoAuto ();

		/// <summary>
		/// This takes a single UploadInfo, whereas the automatic pair takes a callback and an int
		/// and has no upload payload.
		/// </summary>
		[Android.Runtime.Register ("uploadNearbyInfoAsyn", "(Lcom/amap/api/services/nearby/UploadInfo;)V", "GetUploadNearbyInfoAsyn_Lcom_amap_api_services_nearby_UploadInfo_Handler:Com.Amap.Api.Services.Interfaces.INearbySearchInvoker, AndroidMapBinding")]
		void UploadNearbyInfoAsyn (global::Com.Amap.Api.Services.Nearby.UploadInfo? p0);

	}
}
