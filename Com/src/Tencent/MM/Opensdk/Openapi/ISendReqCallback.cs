/*
 * Binds a Java callback interface with one method that takes a single boolean. The two-argument
 * IWXAPI.SendReq overload accepts an implementation of it.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Opensdk.Openapi
{
	[Android.Runtime.Register (
        "com/tencent/mm/opensdk/openapi/SendReqCallback", 
        "", 
        "Com.Tencent.MM.Opensdk.Openapi.ISendReqCallbackInvoker"
    )]
	public interface ISendReqCallback : IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
		/// <summary>
		/// The "(Z)V" signature means one boolean in and nothing returned.
		/// </summary>
		[Android.Runtime.Register (
            "onSendFinish", 
            "(Z)V", 
            "GetOnSendFinish_ZHandler:Com.Tencent.MM.Opensdk.Openapi.ISendReqCallbackInvoker, IxneNix"
        )]
        void OnSendFinish(bool p0);
    }
}
