/*
 * Binds a Java route point-of-interest search. Query holds a RoutePOISearchQuery, and
 * SearchRoutePOI returns a RoutePOISearchResult. SearchRoutePOIAsyn is its void counterpart, and a
 * listener can be supplied through SetRoutePOISearchListener. Members dispatch through
 * IRoutePOISearchInvoker handlers in AndroidMapBinding.
 */
namespace Com.Amap.Api.Services.Interfaces {
	[Android.Runtime.Register ("com/amap/api/services/interfaces/IRoutePOISearch", "", "Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker")]
	public interface IRoutePOISearch : Android.Runtime.IJavaObject {
		global::Com.Amap.Api.Services.Routepoisearch.RoutePOISearchQuery? Query {
			[Android.Runtime.Register ("getQuery", "()Lcom/amap/api/services/routepoisearch/RoutePOISearchQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setQuery", "(Lcom/amap/api/services/routepoisearch/RoutePOISearchQuery;)V", "GetSetQuery_Lcom_amap_api_services_routepoisearch_RoutePOISearchQuery_Handler:Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker, AndroidMapBinding")] set;
		}

		/// <summary>
		/// Its ()V-free signature takes no arguments, so the search relies on the Query property
		/// having been set beforehand.
		/// </summary>
		[Android.Runtime.Register ("searchRoutePOI", "()Lcom/amap/api/services/routepoisearch/RoutePOISearchResult;", "GetSearchRoutePOIHandler:Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Routepoisearch.RoutePOISearchResult? SearchRoutePOI ();

		[Android.Runtime.Register ("searchRoutePOIAsyn", "()V", "GetSearchRoutePOIAsynHandler:Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker, AndroidMapBinding")]
		void SearchRoutePOIAsyn ();

		/// <summary>
		/// The listener type is nested in RoutePOISearch in Java, shown by the $ in its JNI name,
		/// and so appears here as RoutePOISearch.IOnRoutePOISearchListener.
		/// </summary>
		[Android.Runtime.Register ("setRoutePOISearchListener", "(Lcom/amap/api/services/routepoisearch/RoutePOISearch$OnRoutePOISearchListener;)V", "GetSetRoutePOISearchListener_Lcom_amap_api_services_routepoisearch_RoutePOISearch_OnRoutePOISearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRoutePOISearchInvoker, AndroidMapBinding")]
		void SetRoutePOISearchListener (global::Com.Amap.Api.Services.Routepoisearch.RoutePOISearch.IOnRoutePOISearchListener? p0);

	}
}
