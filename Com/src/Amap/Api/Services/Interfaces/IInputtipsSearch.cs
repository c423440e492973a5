/*
 * Exposes a Java input-tips search object to .NET code. Each member's Register attribute ties it
 * to a Java method name and JNI signature, and calls dispatch through handlers in the
 * IInputtipsSearchInvoker type of the AndroidMapBinding assembly. A caller sets Query and then
 * calls the parameterless RequestInputtips to get a list of Tip back. RequestInputtipsAsyn returns
 * void, so any results come from elsewhere, and SetInputtipsListener is the member that accepts an
 * IInputtipsListener.
 */
namespace Com.Amap.Api.Services.Interfaces {
	/// <summary>
	/// The third Register argument names the invoker type the runtime uses to wrap a Java object
	/// that implements this interface when no .NET class does.
	/// </summary>
	[Android.Runtime.Register ("com/amap/api/services/interfaces/IInputtipsSearch", "", "Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker")]
	public interface IInputtipsSearch : Android.Runtime.IJavaObject {
		Com.Amap.Api.Services.Help.InputtipsQuery Query {
			[Android.Runtime.Register ("getQuery", "()Lcom/amap/api/services/help/InputtipsQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")] get;
			[Android.Runtime.Register ("setQuery", "(Lcom/amap/api/services/help/InputtipsQuery;)V", "GetSetQuery_Lcom_amap_api_services_help_InputtipsQuery_Handler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")] set;
		}

		/// <summary>
		/// Its JNI signature returns a java.util.ArrayList, which the binding exposes as an IList
		/// of Tip.
		/// </summary>
		[Android.Runtime.Register ("requestInputtips", "()Ljava/util/ArrayList;", "GetRequestInputtipsHandler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")]
		global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Help.Tip> RequestInputtips ();

		/// <summary>
		/// Unlike the parameterless overload, both string overloads return void and are marked
		/// obsolete. Their parameter names p0 to p2 carry no meaning from the Java side.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Android.Runtime.Register ("requestInputtips", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRequestInputtips_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")]
		void RequestInputtips (string? p0, string? p1);

		[global::System.Obsolete ("deprecated")]
		[Android.Runtime.Register ("requestInputtips", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetRequestInputtips_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")]
		void RequestInputtips (string? p0, string? p1, string? p2);

		/// <summary>
		/// Its ()V signature takes no arguments, so this call reads the query already held by the
		/// object.
		/// </summary>
		[Android.Runtime.Register ("requestInputtipsAsyn", "()V", "GetRequestInputtipsAsynHandler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")]
		void RequestInputtipsAsyn ();

		/// <summary>
		/// The JNI type Inputtips$InputtipsListener is a nested Java interface, which appears here
		/// as Inputtips.IInputtipsListener.
		/// </summary>
		[Android.Runtime.Register ("setInputtipsListener", "(Lcom/amap/api/services/help/Inputtips$InputtipsListener;)V", "GetSetInputtipsListener_Lcom_amap_api_services_help_Inputtips_InputtipsListener_Handler:Com.Amap.Api.Services.Interfaces.IInputtipsSearchInvoker, AndroidMapBinding")]
		void SetInputtipsListener (global::Com.Amap.Api.Services.Help.Inputtips.IInputtipsListener? p0);

	}
}
