/*
 * Declares a weather-search contract with three parts: a no-argument asynchronous search, a Query
 * property, and a listener setter. Because SearchWeatherAsyn takes no arguments, any input it uses
 * has to come from state on the object, and in this interface the Query property is the only such
 * state. Each accessor and method binds to its Java counterpart through a connector on
 * IWeatherSearchInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
	/// <summary>
	/// <para>天气搜索接口。 提供对天气的搜索服务。</para>
	/// </summary>
	[global::Android.Runtime.Register("com/amap/api/services/interfaces/IWeatherSearch", "", "Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker")]
	public interface IWeatherSearch : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// <para>异步搜索天气</para>
		/// </summary>
		[global::Android.Runtime.Register("searchWeatherAsyn", "()V", "GetSearchWeatherAsynHandler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, AndroidMapBinding")]
		void SearchWeatherAsyn ();

		/// <summary>
		/// <para>设置WeatherSearchQuery</para>
		/// </summary>
		/// <java-name>
		/// getQuery/setQuery
		/// </java-name>
		global::Com.Amap.Api.Services.Weather.WeatherSearchQuery Query {
			// The getter and setter are registered separately, each under its own Java method name
			// and signature, because a C# property maps to two Java methods.
			[global::Android.Runtime.Register("getQuery", "()Lcom/amap/api/services/weather/WeatherSearchQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, AndroidMapBinding")]
			get;
			// The setter's JNI signature ends in V, meaning the Java method returns void, and it
			// takes a WeatherSearchQuery.
			[global::Android.Runtime.Register("setQuery", "(Lcom/amap/api/services/weather/WeatherSearchQuery;)V", "GetSetQuery_Lcom_amap_api_services_weather_WeatherSearchQuery_Handler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, AndroidMapBinding")]
			set;
		}

		/// <summary>
		/// <para>设置搜索回调监听</para>
		/// </summary>
		[global::Android.Runtime.Register("setOnWeatherSearchListener", "(Lcom/amap/api/services/weather/WeatherSearch$OnWeatherSearchListener;)V", "GetSetOnWeatherSearchListener_Lcom_amap_api_services_weather_WeatherSearch_OnWeatherSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, AndroidMapBinding")]
		void SetOnWeatherSearchListener (global::Com.Amap.Api.Services.Weather.WeatherSearch.IOnWeatherSearchListener p0);
	}
}
