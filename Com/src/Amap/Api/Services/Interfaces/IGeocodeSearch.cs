using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;
using Com.Amap.Api.Services.Geocoder;

namespace Com.Amap.Api.Services.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']"
	[global::Android.Runtime.Register ("com/amap/api/services/interfaces/IGeocodeSearch", "", "Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker")]
	public partial interface IGeocodeSearch : global::Java.Interop.IJavaObject {

		/*
		 * JNI method references
		 */

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']/method[@name='getFromLocation' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.geocoder.RegeocodeQuery']]"
		[global::Android.Runtime.Register ("getFromLocation", "(Lcom/amap/api/services/geocoder/RegeocodeQuery;)Lcom/amap/api/services/geocoder/RegeocodeAddress;", "GetGetFromLocation_Lcom_amap_api_services_geocoder_RegeocodeQuery_Handler:Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker, AndroidMapBinding")]
		Com.Amap.Api.Services.Geocoder.RegeocodeAddress GetFromLocation (Com.Amap.Api.Services.Geocoder.RegeocodeQuery p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']/method[@name='getFromLocationAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.geocoder.RegeocodeQuery']]"
		[global::Android.Runtime.Register ("getFromLocationAsyn", "(Lcom/amap/api/services/geocoder/RegeocodeQuery;)V", "GetGetFromLocationAsyn_Lcom_amap_api_services_geocoder_RegeocodeQuery_Handler:Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker, AndroidMapBinding")]
		void GetFromLocationAsyn (Com.Amap.Api.Services.Geocoder.RegeocodeQuery p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']/method[@name='getFromLocationName' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.geocoder.GeocodeQuery']]"
		[global::Android.Runtime.Register ("getFromLocationName", "(Lcom/amap/api/services/geocoder/GeocodeQuery;)Ljava/util/List;", "GetGetFromLocationName_Lcom_amap_api_services_geocoder_GeocodeQuery_Handler:Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker, AndroidMapBinding")]
		System.Collections.Generic.IList<Com.Amap.Api.Services.Geocoder.GeocodeAddress> GetFromLocationName (Com.Amap.Api.Services.Geocoder.GeocodeQuery p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']/method[@name='getFromLocationNameAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.geocoder.GeocodeQuery']]"
		[global::Android.Runtime.Register ("getFromLocationNameAsyn", "(Lcom/amap/api/services/geocoder/GeocodeQuery;)V", "GetGetFromLocationNameAsyn_Lcom_amap_api_services_geocoder_GeocodeQuery_Handler:Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker, AndroidMapBinding")]
		void GetFromLocationNameAsyn (Com.Amap.Api.Services.Geocoder.GeocodeQuery p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IGeocodeSearch']/method[@name='setOnGeocodeSearchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.geocoder.GeocodeSearch.OnGeocodeSearchListener']]"
		[global::Android.Runtime.Register ("setOnGeocodeSearchListener", "(Lcom/amap/api/services/geocoder/GeocodeSearch$OnGeocodeSearchListener;)V", "GetSetOnGeocodeSearchListener_Lcom_amap_api_services_geocoder_GeocodeSearch_OnGeocodeSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IGeocodeSearchInvoker, AndroidMapBinding")]
		void SetOnGeocodeSearchListener (Com.Amap.Api.Services.Geocoder.GeocodeSearch.IOnGeocodeSearchListener p0);

	}
}
