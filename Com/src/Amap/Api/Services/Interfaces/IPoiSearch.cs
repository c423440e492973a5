/*
 * Binds a Java point-of-interest search object. Three get/set properties hold its state: the
 * search bound, the language and the query. Each accessor is tied to its own Java getter or
 * setter. Searches either use that state, through SearchPOI and SearchPOIAsyn, or take an id
 * string, through SearchPOIId and SearchPOIIdAsyn. The synchronous forms return a PoiResult or a
 * PoiItem, and the Asyn forms return void. Calls dispatch through IPoiSearchInvoker handlers in
 * AndroidMapBinding.
 */
namespace Com.Amap.Api.Services.Interfaces {
	[Android.Runtime.Register ("com/amap/api/services/interfaces/IPoiSearch", "", "Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker")]
	public interface IPoiSearch : Android.Runtime.IJavaObject {
		/// <summary>
		/// The Register attributes sit on the get and set accessors rather than on the property,
		/// because each accessor maps to a separate Java method.
		/// </summary>
		global::Com.Amap.Api.Services.Poisearch.PoiSearch.SearchBound? Bound {
			[Android.Runtime.Register ("getBound", "()Lcom/amap/api/services/poisearch/PoiSearch$SearchBound;", "GetGetBoundHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setBound", "(Lcom/amap/api/services/poisearch/PoiSearch$SearchBound;)V", "GetSetBound_Lcom_amap_api_services_poisearch_PoiSearch_SearchBound_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] set;
		}

		string? Language {
			[Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] set;
		}

		global::Com.Amap.Api.Services.Poisearch.PoiSearch.Query? Query {
			[Android.Runtime.Register ("getQuery", "()Lcom/amap/api/services/poisearch/PoiSearch$Query;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setQuery", "(Lcom/amap/api/services/poisearch/PoiSearch$Query;)V", "GetSetQuery_Lcom_amap_api_services_poisearch_PoiSearch_Query_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")] set;
		}

		/// <summary>
		/// The nullable return mirrors a Java object reference, so callers handle a null result.
		/// </summary>
		[Android.Runtime.Register ("searchPOI", "()Lcom/amap/api/services/poisearch/PoiResult;", "GetSearchPOIHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Poisearch.PoiResult? SearchPOI ();

		[Android.Runtime.Register ("searchPOIAsyn", "()V", "GetSearchPOIAsynHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")]
		void SearchPOIAsyn ();

		/// <summary>
		/// The id is passed to Java as a java.lang.String, as the signature shows, and the method
		/// returns a core PoiItem rather than a PoiResult.
		/// </summary>
		[Android.Runtime.Register ("searchPOIId", "(Ljava/lang/String;)Lcom/amap/api/services/core/PoiItem;", "GetSearchPOIId_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Core.PoiItem? SearchPOIId (string? p0);

		[Android.Runtime.Register ("searchPOIIdAsyn", "(Ljava/lang/String;)V", "GetSearchPOIIdAsyn_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")]
		void SearchPOIIdAsyn (string? p0);

		/// <summary>
		/// The listener is the nested PoiSearch$OnPoiSearchListener Java type, which is distinct
		/// from the V2 listener type.
		/// </summary>
		[Android.Runtime.Register ("setOnPoiSearchListener", "(Lcom/amap/api/services/poisearch/PoiSearch$OnPoiSearchListener;)V", "GetSetOnPoiSearchListener_Lcom_amap_api_services_poisearch_PoiSearch_OnPoiSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchInvoker, AndroidMapBinding")]
		void SetOnPoiSearchListener (global::Com.Amap.Api.Services.Poisearch.PoiSearch.IOnPoiSearchListener? p0);

	}
}
