/*
 * Binds a Java bus line search interface offering a search that returns a BusLineResult directly
 * and an asynchronous one that returns nothing. Both search methods take no parameters, so Query
 * is the only member that carries query input, and SetOnBusLineSearchListener is the only way to
 * register a callback.
 */
namespace Com.Amap.Api.Services.Interfaces
{
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IBusLineSearch", "", "Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker")]
	public interface IBusLineSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		global::Com.Amap.Api.Services.Busline.BusLineQuery? Query {
			[global::Android.Runtime.Register("getQuery", "()Lcom/amap/api/services/busline/BusLineQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker, AndroidMapBinding")] get;
			// Getter and setter each carry their own Register attribute because they map to the
			// separate Java methods getQuery and setQuery.
			[global::Android.Runtime.Register("setQuery", "(Lcom/amap/api/services/busline/BusLineQuery;)V", "GetSetQuery_Lcom_amap_api_services_busline_BusLineQuery_Handler:Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker, AndroidMapBinding")] set;
		}
		
		[global::Android.Runtime.Register("searchBusLine", "()Lcom/amap/api/services/busline/BusLineResult;", "GetSearchBusLineHandler:Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Busline.BusLineResult? SearchBusLine();

		/// <summary>
		/// Returns void, so no result comes back from the call itself.
		/// </summary>
		[global::Android.Runtime.Register("searchBusLineAsyn", "()V", "GetSearchBusLineAsynHandler:Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker, AndroidMapBinding")]
		void SearchBusLineAsyn();

		[global::Android.Runtime.Register("setOnBusLineSearchListener", "(Lcom/amap/api/services/busline/BusLineSearch$OnBusLineSearchListener;)V", "GetSetOnBusLineSearchListener_Lcom_amap_api_services_busline_BusLineSearch_OnBusLineSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IBusLineSearchInvoker, AndroidMapBinding")]
		void SetOnBusLineSearchListener(global::Com.Amap.Api.Services.Busline.BusLineSearch.IOnBusLineSearchListener? p0);

	}
}
