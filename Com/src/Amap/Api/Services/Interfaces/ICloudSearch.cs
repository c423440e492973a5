/*
 * Binds a Java cloud search interface whose two searches both return void, so neither call hands a
 * result back to the caller, and the listener setter is the only member taking a callback. Unlike
 * the bus searches, queries are passed as arguments rather than held in a property.
 */
namespace Com.Amap.Api.Services.Interfaces
{
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/ICloudSearch", "", "Com.Amap.Api.Services.Interfaces.ICloudSearchInvoker")]
	public interface ICloudSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Java nested type CloudSearch$Query becomes the nested .NET type CloudSearch.Query.
		/// </summary>
		[global::Android.Runtime.Register("searchCloudAsyn", "(Lcom/amap/api/services/cloud/CloudSearch$Query;)V", "GetSearchCloudAsyn_Lcom_amap_api_services_cloud_CloudSearch_Query_Handler:Com.Amap.Api.Services.Interfaces.ICloudSearchInvoker, AndroidMapBinding")]
		void SearchCloudAsyn(global::Com.Amap.Api.Services.Cloud.CloudSearch.Query? p0);
		
		/// <summary>
		/// Both strings are nullable in the binding, matching the two Java String references in the
		/// signature.
		/// </summary>
		[global::Android.Runtime.Register("searchCloudDetailAsyn", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSearchCloudDetailAsyn_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.ICloudSearchInvoker, AndroidMapBinding")]
		void SearchCloudDetailAsyn(string? p0, string? p1);
		
		[global::Android.Runtime.Register("setOnCloudSearchListener", "(Lcom/amap/api/services/cloud/CloudSearch$OnCloudSearchListener;)V", "GetSetOnCloudSearchListener_Lcom_amap_api_services_cloud_CloudSearch_OnCloudSearchListener_Handler:Com.Amap.Api.Services.Interfaces.ICloudSearchInvoker, AndroidMapBinding")]
		void SetOnCloudSearchListener(global::Com.Amap.Api.Services.Cloud.CloudSearch.IOnCloudSearchListener? p0);

	}
}
