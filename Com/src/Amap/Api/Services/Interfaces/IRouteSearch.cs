/*
 * Defines a route-search contract that managed code and Java can share through the Java binding
 * layer. Each member's Register attribute names the Java method, gives its JNI signature, and
 * names a connector method on IRouteSearchInvoker in the AndroidMapBinding assembly. Most route
 * kinds come as a pair: a void ...Asyn call, and a call that returns a result object, both taking
 * the same RouteSearch query type. Three setters install listener objects, and each takes a
 * different listener type. Implementations are Java peers, so an instance is a disposable handle
 * to a Java object.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
	/// <summary>
	/// <para>规划线路搜索接口，提供了驾车、步行、公交以及骑行的路径规划功能。</para>
	/// </summary>
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IRouteSearch", "", "Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker")]
	public interface IRouteSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// <para>异步路径规划公交路径查询。</para>
		/// </summary>
		[global::Android.Runtime.Register("calculateBusRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$BusRouteQuery;)V", "GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearch_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateBusRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.BusRouteQuery p0);

		/// <summary>
		/// Blocking twin of CalculateBusRouteAsyn. Its JNI signature ends in a BusRouteResult type
		/// instead of V, so the result comes back to the caller as the return value.
		/// </summary>
		[global::Android.Runtime.Register("calculateBusRoute", "(Lcom/amap/api/services/route/RouteSearch$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResult;", "GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearch_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.BusRouteResult CalculateBusRoute (global::Com.Amap.Api.Services.Route.RouteSearch.BusRouteQuery p0);

		/// <summary>
		/// The trailing V in the JNI signature marks a Java void return, so this call itself gives
		/// the caller nothing back. The connector string names the static method that the runtime
		/// asks for the delegate it uses when Java calls a managed implementation.
		/// </summary>
		[global::Android.Runtime.Register("calculateDriveRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)V", "GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateDriveRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery p0);

		/// <summary>
		/// Takes the same DriveRouteQuery type as the asynchronous driving call, so one query
		/// object can be built once and passed to either form.
		/// </summary>
		[global::Android.Runtime.Register("calculateDriveRoute", "(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResult;", "GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.DriveRouteResult CalculateDriveRoute (global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery p0);

		/// <summary>
		/// The walking pair follows the same pattern: this member returns void, and the next one
		/// returns a WalkRouteResult.
		/// </summary>
		[global::Android.Runtime.Register("calculateWalkRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$WalkRouteQuery;)V", "GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearch_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateWalkRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.WalkRouteQuery p0);

		/// <summary>
		/// Blocking walking search. It returns the WalkRouteResult directly.
		/// </summary>
		[global::Android.Runtime.Register("calculateWalkRoute", "(Lcom/amap/api/services/route/RouteSearch$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResult;", "GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearch_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.WalkRouteResult CalculateWalkRoute (global::Com.Amap.Api.Services.Route.RouteSearch.WalkRouteQuery p0);

		/// <summary>
		/// Asynchronous riding search. It takes a RideRouteQuery, a type separate from the walking
		/// query.
		/// </summary>
		[global::Android.Runtime.Register("calculateRideRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$RideRouteQuery;)V", "GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearch_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateRideRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.RideRouteQuery p0);

		/// <summary>
		/// Blocking riding search. It returns a RideRouteResult.
		/// </summary>
		[global::Android.Runtime.Register("calculateRideRoute", "(Lcom/amap/api/services/route/RouteSearch$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResult;", "GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearch_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.RideRouteResult CalculateRideRoute (global::Com.Amap.Api.Services.Route.RouteSearch.RideRouteQuery p0);

		/// <summary>
		/// DrivePlanQuery is a separate type from DriveRouteQuery, so a driving route query cannot
		/// be passed to the plan calls.
		/// </summary>
		[global::Android.Runtime.Register("calculateDrivePlanAsyn", "(Lcom/amap/api/services/route/RouteSearch$DrivePlanQuery;)V", "GetCalculateDrivePlanAsyn_Lcom_amap_api_services_route_RouteSearch_DrivePlanQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateDrivePlanAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.DrivePlanQuery p0);

		/// <summary>
		/// The result type is DriveRoutePlanResult, not DriveRouteResult, so code that reads
		/// driving route results cannot take plan results unchanged.
		/// </summary>
		[global::Android.Runtime.Register("calculateDrivePlan", "(Lcom/amap/api/services/route/RouteSearch$DrivePlanQuery;)Lcom/amap/api/services/route/DriveRoutePlanResult;", "GetCalculateDrivePlan_Lcom_amap_api_services_route_RouteSearch_DrivePlanQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.DriveRoutePlanResult CalculateDrivePlan (global::Com.Amap.Api.Services.Route.RouteSearch.DrivePlanQuery p0);

		/// <summary>
		/// Takes RouteSearch.IOnRouteSearchListener. The truck and plan setters below take other
		/// listener types, so calling this one does not install a listener for them.
		/// </summary>
		[global::Android.Runtime.Register("setRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnRouteSearchListener;)V", "GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearch_OnRouteSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void SetRouteSearchListener (global::Com.Amap.Api.Services.Route.RouteSearch.IOnRouteSearchListener p0);

		/// <summary>
		/// Listener setter that takes IOnTruckRouteSearchListener, separate from the general route
		/// listener.
		/// </summary>
		[global::Android.Runtime.Register("setOnTruckRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnTruckRouteSearchListener;)V", "GetSetOnTruckRouteSearchListener_Lcom_amap_api_services_route_RouteSearch_OnTruckRouteSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void SetOnTruckRouteSearchListener (global::Com.Amap.Api.Services.Route.RouteSearch.IOnTruckRouteSearchListener p0);

		/// <summary>
		/// Listener setter that takes IOnRoutePlanSearchListener, a third listener type.
		/// </summary>
		[global::Android.Runtime.Register("setOnRoutePlanSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnRoutePlanSearchListener;)V", "GetSetOnRoutePlanSearchListener_Lcom_amap_api_services_route_RouteSearch_OnRoutePlanSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void SetOnRoutePlanSearchListener (global::Com.Amap.Api.Services.Route.RouteSearch.IOnRoutePlanSearchListener p0);

		/// <summary>
		/// Asynchronous truck search. It takes a TruckRouteQuery and returns void.
		/// </summary>
		[global::Android.Runtime.Register("calculateTruckRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$TruckRouteQuery;)V", "GetCalculateTruckRouteAsyn_Lcom_amap_api_services_route_RouteSearch_TruckRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		void CalculateTruckRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearch.TruckRouteQuery p0);

		/// <summary>
		/// Blocking truck search. The JNI signature and the managed return type both name
		/// TruckRouteRestult, and the two must agree for the binding to resolve.
		/// </summary>
		[global::Android.Runtime.Register("calculateTruckRoute", "(Lcom/amap/api/services/route/RouteSearch$TruckRouteQuery;)Lcom/amap/api/services/route/TruckRouteRestult;", "GetCalculateTruckRoute_Lcom_amap_api_services_route_RouteSearch_TruckRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.TruckRouteRestult CalculateTruckRoute (global::Com.Amap.Api.Services.Route.RouteSearch.TruckRouteQuery p0);
	}
}
