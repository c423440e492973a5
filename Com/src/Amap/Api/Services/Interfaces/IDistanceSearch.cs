/*
 * Binds a Java route distance search interface that takes its DistanceQuery on each call:
 * CalculateRouteDistance returns a DistanceResult directly, CalculateRouteDistanceAsyn returns
 * void, and SetDistanceSearchListener registers the only callback. No property holds the query,
 * unlike the bus search interfaces.
 */
namespace Com.Amap.Api.Services.Interfaces
{
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IDistanceSearch", "", "Com.Amap.Api.Services.Interfaces.IDistanceSearchInvoker")]
	public interface IDistanceSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The nullable return type lets the binding hand back null when Java returns a null
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register("calculateRouteDistance", "(Lcom/amap/api/services/route/DistanceSearch$DistanceQuery;)Lcom/amap/api/services/route/DistanceResult;", "GetCalculateRouteDistance_Lcom_amap_api_services_route_DistanceSearch_DistanceQuery_Handler:Com.Amap.Api.Services.Interfaces.IDistanceSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.DistanceResult? CalculateRouteDistance(global::Com.Amap.Api.Services.Route.DistanceSearch.DistanceQuery? p0);

		[global::Android.Runtime.Register("calculateRouteDistanceAsyn", "(Lcom/amap/api/services/route/DistanceSearch$DistanceQuery;)V", "GetCalculateRouteDistanceAsyn_Lcom_amap_api_services_route_DistanceSearch_DistanceQuery_Handler:Com.Amap.Api.Services.Interfaces.IDistanceSearchInvoker, AndroidMapBinding")]
		void CalculateRouteDistanceAsyn(global::Com.Amap.Api.Services.Route.DistanceSearch.DistanceQuery? p0);

		/// <summary>
		/// The Java name lacks the On prefix the other listener setters use, and the .NET name
		/// follows it, so the two must stay matched for registration.
		/// </summary>
		[global::Android.Runtime.Register("setDistanceSearchListener", "(Lcom/amap/api/services/route/DistanceSearch$OnDistanceSearchListener;)V", "GetSetDistanceSearchListener_Lcom_amap_api_services_route_DistanceSearch_OnDistanceSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IDistanceSearchInvoker, AndroidMapBinding")]
		void SetDistanceSearchListener(global::Com.Amap.Api.Services.Route.DistanceSearch.IOnDistanceSearchListener? p0);

	}
}
