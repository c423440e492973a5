/*
 * Declares a share-link contract. It has five kinds of input, namely a PoiItem, a
 * LatLonSharePoint, and navigation, driving, walking and bus queries nested in ShareSearch. Each
 * kind has a void ...Asyn method and a method whose JNI signature returns java.lang.String,
 * surfaced in C# as string. One setter installs an IOnShareSearchListener. Each member binds to
 * the Java method named in its Register attribute, through a connector on IShareSearchInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
	/// <summary>
	/// <para>分享搜索服务类。此功能支持将位置、路径规划方案等内容转换为分享链接的形式输出，用于将此分享链接通过其他应用发送到微信、微博、QQ等平台用户。 实现了此类里所有返回值格式为：“http://surl.amap.com/xxxx,xxxxxx”的接口；</para>
	/// </summary>
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IShareSearch", "", "Com.Amap.Api.Services.Interfaces.IShareSearchInvoker")]
	public interface IShareSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Asynchronous form for a point of interest. It takes a core PoiItem, not a ShareSearch
		/// query type.
		/// </summary>
		[global::Android.Runtime.Register("searchPoiShareUrlAsyn", "(Lcom/amap/api/services/core/PoiItem;)V", "GetSearchPoiShareUrlAsyn_Lcom_amap_api_services_core_PoiItem_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchPoiShareUrlAsyn (global::Com.Amap.Api.Services.Core.PoiItem p0);

		/// <summary>
		/// Blocking form. The Java String return is surfaced as a C# string.
		/// </summary>
		[global::Android.Runtime.Register("searchPoiShareUrl", "(Lcom/amap/api/services/core/PoiItem;)Ljava/lang/String;", "GetSearchPoiShareUrl_Lcom_amap_api_services_core_PoiItem_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchPoiShareUrl (global::Com.Amap.Api.Services.Core.PoiItem p0);

		/// <summary>
		/// Asynchronous form for a location. It takes a LatLonSharePoint from the core namespace.
		/// </summary>
		[global::Android.Runtime.Register("searchLocationShareUrlAsyn", "(Lcom/amap/api/services/core/LatLonSharePoint;)V", "GetSearchLocationShareUrlAsyn_Lcom_amap_api_services_core_LatLonSharePoint_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchLocationShareUrlAsyn (global::Com.Amap.Api.Services.Core.LatLonSharePoint p0);

		/// <summary>
		/// Blocking form for a location. It returns the link as a string.
		/// </summary>
		[global::Android.Runtime.Register("searchLocationShareUrl", "(Lcom/amap/api/services/core/LatLonSharePoint;)Ljava/lang/String;", "GetSearchLocationShareUrl_Lcom_amap_api_services_core_LatLonSharePoint_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchLocationShareUrl (global::Com.Amap.Api.Services.Core.LatLonSharePoint p0);

		/// <summary>
		/// Asynchronous form for navigation. It takes ShareSearch.ShareNaviQuery.
		/// </summary>
		[global::Android.Runtime.Register("searchNaviShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareNaviQuery;)V", "GetSearchNaviShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareNaviQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchNaviShareUrlAsyn (global::Com.Amap.Api.Services.Share.ShareSearch.ShareNaviQuery p0);

		/// <summary>
		/// Blocking form for navigation. It takes the same ShareNaviQuery type as the asynchronous
		/// form.
		/// </summary>
		[global::Android.Runtime.Register("searchNaviShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareNaviQuery;)Ljava/lang/String;", "GetSearchNaviShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareNaviQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchNaviShareUrl (global::Com.Amap.Api.Services.Share.ShareSearch.ShareNaviQuery p0);

		/// <summary>
		/// Asynchronous form for a driving route. It takes ShareDrivingRouteQuery, which is a
		/// different type from the route-search DriveRouteQuery.
		/// </summary>
		[global::Android.Runtime.Register("searchDrivingRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareDrivingRouteQuery;)V", "GetSearchDrivingRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareDrivingRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchDrivingRouteShareUrlAsyn (global::Com.Amap.Api.Services.Share.ShareSearch.ShareDrivingRouteQuery p0);

		/// <summary>
		/// Blocking form for a driving route. It returns a string.
		/// </summary>
		[global::Android.Runtime.Register("searchDrivingRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareDrivingRouteQuery;)Ljava/lang/String;", "GetSearchDrivingRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareDrivingRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchDrivingRouteShareUrl (global::Com.Amap.Api.Services.Share.ShareSearch.ShareDrivingRouteQuery p0);

		/// <summary>
		/// Asynchronous form for a walking route. It takes ShareWalkRouteQuery.
		/// </summary>
		[global::Android.Runtime.Register("searchWalkRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareWalkRouteQuery;)V", "GetSearchWalkRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareWalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchWalkRouteShareUrlAsyn (global::Com.Amap.Api.Services.Share.ShareSearch.ShareWalkRouteQuery p0);

		/// <summary>
		/// Blocking form for a walking route. It returns a string.
		/// </summary>
		[global::Android.Runtime.Register("searchWalkRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareWalkRouteQuery;)Ljava/lang/String;", "GetSearchWalkRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareWalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchWalkRouteShareUrl (global::Com.Amap.Api.Services.Share.ShareSearch.ShareWalkRouteQuery p0);

		/// <summary>
		/// Asynchronous form for a bus route. It takes ShareBusRouteQuery.
		/// </summary>
		[global::Android.Runtime.Register("searchBusRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareBusRouteQuery;)V", "GetSearchBusRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareBusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SearchBusRouteShareUrlAsyn (global::Com.Amap.Api.Services.Share.ShareSearch.ShareBusRouteQuery p0);

		/// <summary>
		/// Blocking form for a bus route. It returns a string.
		/// </summary>
		[global::Android.Runtime.Register("searchBusRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareBusRouteQuery;)Ljava/lang/String;", "GetSearchBusRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareBusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		string SearchBusRouteShareUrl (global::Com.Amap.Api.Services.Share.ShareSearch.ShareBusRouteQuery p0);

		/// <summary>
		/// The interface's single listener setter. All of the void ...Asyn methods above share it.
		/// </summary>
		[global::Android.Runtime.Register("setOnShareSearchListener", "(Lcom/amap/api/services/share/ShareSearch$OnShareSearchListener;)V", "GetSetOnShareSearchListener_Lcom_amap_api_services_share_ShareSearch_OnShareSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, AndroidMapBinding")]
		void SetOnShareSearchListener (global::Com.Amap.Api.Services.Share.ShareSearch.IOnShareSearchListener p0);
	}
}
