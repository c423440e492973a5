/*
 * Exposes a Java SDK object to C# as an interface. Each member has a Register attribute that ties
 * it to a Java method name and a JNI signature. C# code that holds a Java instance reaches it
 * through the IWXAPIInvoker type named in each connector string. Implementations receive an
 * ISendReqCallback in one SendReq overload, an IWXAPIEventHandler in HandleIntent, and an ILog
 * through SetLogImpl.
 */
using Android.Content;
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Opensdk.Openapi
{
	/// <summary>
	/// The Java name here must exactly match the bound Java interface. The third argument names the
	/// wrapper type the runtime uses for Java objects that implement it.
	/// </summary>
	[Android.Runtime.Register (
        "com/tencent/mm/opensdk/openapi/IWXAPI", 
        "", 
        "Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker"
    )]
	public interface IWXAPI : IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
		/// <summary>
		/// Read-only properties bind to Java getters. Here the Java name is "isWXAppInstalled", and
		/// "()Z" means no arguments and a boolean result.
		/// </summary>
		bool IsWXAppInstalled {
			[Android.Runtime.Register (
                "isWXAppInstalled", 
                "()Z", 
                "GetIsWXAppInstalledHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
            )]
			get;
		}

		/// <summary>
		/// Backed by the Java method "getWXAppSupportAPI", whose "()I" signature returns a 32-bit
		/// int.
		/// </summary>
		int WXAppSupportAPI {
			[Android.Runtime.Register (
                "getWXAppSupportAPI", 
                "()I", 
                "GetGetWXAppSupportAPIHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
            )]
			get;
		}

		[Android.Runtime.Register (
            "detach", 
            "()V", 
            "GetDetachHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		void Detach();

		/// <summary>
		/// The connector string after the colon names both the handler method and the assembly
		/// "IxneNix"; renaming the assembly without updating these strings breaks dispatch.
		/// </summary>
		[Android.Runtime.Register (
            "handleIntent", 
            "(Landroid/content/Intent;Lcom/tencent/mm/opensdk/openapi/IWXAPIEventHandler;)Z", 
            "GetHandleIntent_Landroid_content_Intent_Lcom_tencent_mm_opensdk_openapi_IWXAPIEventHandler_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool HandleIntent(Intent p0, IWXAPIEventHandler p1);

		[Android.Runtime.Register (
            "openWXApp", 
            "()Z", 
            "GetOpenWXAppHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool OpenWXApp();

		/// <summary>
		/// Only their JNI signatures tell the two RegisterApp overloads apart; this one takes a
		/// single Java String.
		/// </summary>
		[Android.Runtime.Register (
            "registerApp", 
            "(Ljava/lang/String;)Z", 
            "GetRegisterApp_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool RegisterApp(string p0);

		/// <summary>
		/// This overload adds a Java long ("J"), which maps to a C# long.
		/// </summary>
		[Android.Runtime.Register (
            "registerApp", 
            "(Ljava/lang/String;J)Z", 
            "GetRegisterApp_Ljava_lang_String_JHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool RegisterApp(string p0, long p1);

		[Android.Runtime.Register (
            "sendReq", 
            "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;)Z", 
            "GetSendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool SendReq(Com.Tencent.MM.Opensdk.Modelbase.BaseReq p0);

		/// <summary>
		/// The C# parameter type is ISendReqCallback, but the JNI signature names the Java type
		/// SendReqCallback, matching the Register attribute on that interface.
		/// </summary>
		[Android.Runtime.Register (
            "sendReq", 
            "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;Lcom/tencent/mm/opensdk/openapi/SendReqCallback;)Z", 
            "GetSendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_Lcom_tencent_mm_opensdk_openapi_SendReqCallback_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool SendReq(Com.Tencent.MM.Opensdk.Modelbase.BaseReq p0, ISendReqCallback p1);

		[Android.Runtime.Register (
            "sendResp", 
            "(Lcom/tencent/mm/opensdk/modelbase/BaseResp;)Z", 
            "GetSendResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		bool SendResp(Com.Tencent.MM.Opensdk.Modelbase.BaseResp p0);

		/// <summary>
		/// Takes the ILog interface bound in the Utils namespace, whose Java path appears in the
		/// signature.
		/// </summary>
		[Android.Runtime.Register (
            "setLogImpl", 
            "(Lcom/tencent/mm/opensdk/utils/ILog;)V", 
            "GetSetLogImpl_Lcom_tencent_mm_opensdk_utils_ILog_Handler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		void SetLogImpl(Com.Tencent.MM.Opensdk.Utils.ILog p0);

		[Android.Runtime.Register (
            "unregisterApp", 
            "()V", 
            "GetUnregisterAppHandler:Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker, IxneNix"
        )]
		void UnregisterApp();
    }
}
