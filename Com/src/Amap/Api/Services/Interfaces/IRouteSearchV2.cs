/*
 * Declares a second route-search contract whose members take query types nested in RouteSearchV2
 * and return the V2 result types. Its Java method names match those of IRouteSearch, but the
 * parameter types in the JNI signatures differ, so the runtime tells the two sets apart. It covers
 * driving, bus, walking and riding, each as a void ...Asyn call plus a call that returns the
 * result, and it has one listener setter. It has no truck or plan members.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
	/// <summary>
	/// <para>规划线路搜索接口，提供了驾车、步行、公交以及骑行的路径规划功能。</para>
	/// </summary>
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IRouteSearchV2", "", "Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker")]
	public interface IRouteSearchV2 : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The JNI signature refers to RouteSearchV2$DriveRouteQuery, the Java name for the nested
		/// class. It must name the same type as the managed parameter, or the registration will not
		/// match the Java method.
		/// </summary>
		[global::Android.Runtime.Register("calculateDriveRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V", "GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		void CalculateDriveRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery p0);

		/// <summary>
		/// Blocking driving search. It returns a DriveRouteResultV2, not the DriveRouteResult that
		/// IRouteSearch returns.
		/// </summary>
		[global::Android.Runtime.Register("calculateDriveRoute", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResultV2;", "GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.DriveRouteResultV2 CalculateDriveRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery p0);

		/// <summary>
		/// <para>异步路径规划公交路径查询，结果回调在 onBusRouteSearched(BusRouteResultV2) 方法中。</para>
		/// </summary>
		[global::Android.Runtime.Register("calculateBusRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)V", "GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		void CalculateBusRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery p0);

		/// <summary>
		/// Blocking bus search. It returns a BusRouteResultV2 directly, with no listener involved.
		/// </summary>
		[global::Android.Runtime.Register("calculateBusRoute", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResultV2;", "GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.BusRouteResultV2 CalculateBusRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery p0);

		/// <summary>
		/// Asynchronous walking search. It takes a RouteSearchV2.WalkRouteQuery and returns void.
		/// </summary>
		[global::Android.Runtime.Register("calculateWalkRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)V", "GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		void CalculateWalkRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery p0);

		/// <summary>
		/// Blocking walking search. It returns a WalkRouteResultV2.
		/// </summary>
		[global::Android.Runtime.Register("calculateWalkRoute", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResultV2;", "GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.WalkRouteResultV2 CalculateWalkRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery p0);

		/// <summary>
		/// Asynchronous riding search. It takes a RouteSearchV2.RideRouteQuery.
		/// </summary>
		[global::Android.Runtime.Register("calculateRideRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)V", "GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		void CalculateRideRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery p0);

		/// <summary>
		/// Blocking riding search. It returns a RideRouteResultV2.
		/// </summary>
		[global::Android.Runtime.Register("calculateRideRoute", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResultV2;", "GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Route.RideRouteResultV2 CalculateRideRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery p0);

		/// <summary>
		/// The only listener setter here. It takes RouteSearchV2.IOnRouteSearchListener, which is a
		/// different type from the listener in IRouteSearch, so a listener written for one
		/// interface cannot be passed to the other.
		/// </summary>
		[global::Android.Runtime.Register("setRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearchV2$OnRouteSearchListener;)V", "GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchV2Invoker, AndroidMapBinding")]
		void SetRouteSearchListener (global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener p0);
	}
}
