/*
 * Binds a Java bus station search interface shaped like the bus line one: a BusStationQuery is
 * held in Query, SearchBusStation returns a BusStationResult directly, and SearchBusStationAsyn
 * returns nothing. Neither search takes parameters, so Query is the only member that accepts query
 * input.
 */
namespace Com.Amap.Api.Services.Interfaces
{
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IBusStationSearch", "", "Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker")]
	public interface IBusStationSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		global::Com.Amap.Api.Services.Busline.BusStationQuery? Query {
			// Both accessors map to the Java methods getQuery and setQuery, which the binding
			// merges into one nullable property.
			[global::Android.Runtime.Register("getQuery", "()Lcom/amap/api/services/busline/BusStationQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker, AndroidMapBinding")] get;
			[global::Android.Runtime.Register("setQuery", "(Lcom/amap/api/services/busline/BusStationQuery;)V", "GetSetQuery_Lcom_amap_api_services_busline_BusStationQuery_Handler:Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker, AndroidMapBinding")] set;
		}
		
		[global::Android.Runtime.Register("searchBusStation", "()Lcom/amap/api/services/busline/BusStationResult;", "GetSearchBusStationHandler:Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Busline.BusStationResult? SearchBusStation();

		/// <summary>
		/// Returns void; whatever it finds is not handed back from the call, and the listener set
		/// below is this interface's only callback hook.
		/// </summary>
		[global::Android.Runtime.Register("searchBusStationAsyn", "()V", "GetSearchBusStationAsynHandler:Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker, AndroidMapBinding")]
		void SearchBusStationAsyn();

		[global::Android.Runtime.Register("setOnBusStationSearchListener", "(Lcom/amap/api/services/busline/BusStationSearch$OnBusStationSearchListener;)V", "GetSetOnBusStationSearchListener_Lcom_amap_api_services_busline_BusStationSearch_OnBusStationSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IBusStationSearchInvoker, AndroidMapBinding")]
		void SetOnBusStationSearchListener(global::Com.Amap.Api.Services.Busline.BusStationSearch.IOnBusStationSearchListener? p0);

	}
}
