/*
 * Describes a Java district-search interface to managed code: a caller sets Query, then either
 * calls SearchDistrict, which returns a DistrictResult directly, or one of the void asynchronous
 * variants, while SetOnDistrictSearchListener is the only member that accepts a callback object.
 * Each Register attribute ties a member to its Java name and JNI signature, and names the
 * connector method on IDistrictSearchInvoker in the AndroidMapBinding assembly. SearchDistrictAnsy
 * is marked Obsolete beside SearchDistrictAsyn.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Amap.Api.Services.District;

namespace Com.Amap.Api.Services.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IDistrictSearch']"
	[global::Android.Runtime.Register ("com/amap/api/services/interfaces/IDistrictSearch", "", "Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker")]
	public partial interface IDistrictSearch : global::Java.Interop.IJavaObject {

		/// <summary>
		/// One read-write property binds both Java accessors, getQuery and setQuery, so both halves
		/// share the DistrictSearchQuery type seen in their signatures.
		/// </summary>
		Com.Amap.Api.Services.District.DistrictSearchQuery Query {
			// The descriptor "()L...;" means no arguments and a DistrictSearchQuery result; the
			// connector string is looked up by name, so renaming the invoker type, its handler
			// method or the assembly breaks the binding.
			[global::Android.Runtime.Register ("getQuery", "()Lcom/amap/api/services/district/DistrictSearchQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
			get;
			// The descriptor "(L...;)V" takes one DistrictSearchQuery and returns void, and the
			// connector name carries that parameter type with slashes turned into underscores.
			[global::Android.Runtime.Register ("setQuery", "(Lcom/amap/api/services/district/DistrictSearchQuery;)V", "GetSetQuery_Lcom_amap_api_services_district_DistrictSearchQuery_Handler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
			set;
		}

		/*
		 * JNI method references
		 */

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IDistrictSearch']/method[@name='searchDistrict' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchDistrict", "()Lcom/amap/api/services/district/DistrictResult;", "GetSearchDistrictHandler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
		Com.Amap.Api.Services.District.DistrictResult SearchDistrict ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IDistrictSearch']/method[@name='searchDistrictAnsy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchDistrictAnsy", "()V", "GetSearchDistrictAnsyHandler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
		[Obsolete ("deprecated")]
		void SearchDistrictAnsy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IDistrictSearch']/method[@name='searchDistrictAsyn' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchDistrictAsyn", "()V", "GetSearchDistrictAsynHandler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
		void SearchDistrictAsyn ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IDistrictSearch']/method[@name='setOnDistrictSearchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.district.DistrictSearch.OnDistrictSearchListener']]"
		[global::Android.Runtime.Register ("setOnDistrictSearchListener", "(Lcom/amap/api/services/district/DistrictSearch$OnDistrictSearchListener;)V", "GetSetOnDistrictSearchListener_Lcom_amap_api_services_district_DistrictSearch_OnDistrictSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IDistrictSearchInvoker, AndroidMapBinding")]
		void SetOnDistrictSearchListener (Com.Amap.Api.Services.District.DistrictSearch.IOnDistrictSearchListener p0);

	}
}
