/*
 * Binds a Java point-of-interest search object with the same shape as IPoiSearch. It has bound,
 * language and query properties, state-based and id-based searches in synchronous and Asyn forms,
 * and a listener setter. Every Java type in its signatures is the V2 class, such as
 * PoiSearchV2$Query, PoiResultV2 and PoiItemV2. Calls dispatch through IPoiSearchV2Invoker
 * handlers in AndroidMapBinding.
 */
namespace Com.Amap.Api.Services.Interfaces {
	[Android.Runtime.Register ("com/amap/api/services/interfaces/IPoiSearchV2", "", "Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker")]
	public interface IPoiSearchV2 : Android.Runtime.IJavaObject {
		/// <summary>
		/// PoiSearchV2.SearchBound is a different Java class from PoiSearch.SearchBound, so a bound
		/// made for one interface cannot be given to the other.
		/// </summary>
		global::Com.Amap.Api.Services.Poisearch.PoiSearchV2.SearchBound? Bound {
			[Android.Runtime.Register ("getBound", "()Lcom/amap/api/services/poisearch/PoiSearchV2$SearchBound;", "GetGetBoundHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setBound", "(Lcom/amap/api/services/poisearch/PoiSearchV2$SearchBound;)V", "GetSetBound_Lcom_amap_api_services_poisearch_PoiSearchV2_SearchBound_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] set;
		}

		string? Language {
			[Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] set;
		}

		/// <summary>
		/// The query type is PoiSearchV2$Query, so a query object built for IPoiSearch does not fit
		/// this property.
		/// </summary>
		global::Com.Amap.Api.Services.Poisearch.PoiSearchV2.Query? Query {
			[Android.Runtime.Register ("getQuery", "()Lcom/amap/api/services/poisearch/PoiSearchV2$Query;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setQuery", "(Lcom/amap/api/services/poisearch/PoiSearchV2$Query;)V", "GetSetQuery_Lcom_amap_api_services_poisearch_PoiSearchV2_Query_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")] set;
		}

		/// <summary>
		/// The Java method name searchPOI is the same as in IPoiSearch, but here it returns
		/// PoiResultV2. The handler text also matches, yet it resolves within IPoiSearchV2Invoker,
		/// so the two interfaces do not share dispatch.
		/// </summary>
		[Android.Runtime.Register ("searchPOI", "()Lcom/amap/api/services/poisearch/PoiResultV2;", "GetSearchPOIHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Poisearch.PoiResultV2? SearchPOI ();

		[Android.Runtime.Register ("searchPOIAsyn", "()V", "GetSearchPOIAsynHandler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")]
		void SearchPOIAsyn ();

		/// <summary>
		/// The id search returns a core PoiItemV2 instead of a result page.
		/// </summary>
		[Android.Runtime.Register ("searchPOIId", "(Ljava/lang/String;)Lcom/amap/api/services/core/PoiItemV2;", "GetSearchPOIId_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Core.PoiItemV2? SearchPOIId (string? p0);

		[Android.Runtime.Register ("searchPOIIdAsyn", "(Ljava/lang/String;)V", "GetSearchPOIIdAsyn_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")]
		void SearchPOIIdAsyn (string? p0);

		/// <summary>
		/// This takes the nested PoiSearchV2$OnPoiSearchListener type, which is separate from the
		/// listener that IPoiSearch accepts.
		/// </summary>
		[Android.Runtime.Register ("setOnPoiSearchListener", "(Lcom/amap/api/services/poisearch/PoiSearchV2$OnPoiSearchListener;)V", "GetSetOnPoiSearchListener_Lcom_amap_api_services_poisearch_PoiSearchV2_OnPoiSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IPoiSearchV2Invoker, AndroidMapBinding")]
		void SetOnPoiSearchListener (global::Com.Amap.Api.Services.Poisearch.PoiSearchV2.IOnPoiSearchListener? p0);

	}
}
