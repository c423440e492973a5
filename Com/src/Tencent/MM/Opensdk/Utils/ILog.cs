/*
 * Binds a Java interface of five methods, each taking two Java strings and returning nothing.
 * IWXAPI.SetLogImpl accepts an implementation of it.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Opensdk.Utils
{
	[Android.Runtime.Register (
        "com/tencent/mm/opensdk/utils/ILog", 
        "", 
        "Com.Tencent.MM.Opensdk.Utils.ILogInvoker"
    )]
	public interface ILog : IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
		/// <summary>
		/// Each member's Java name is the lowercase single letter in its attribute, and its C# name
		/// is the uppercase form. The two-String, void JNI signature must stay in step with the C#
		/// parameter list.
		/// </summary>
		[Android.Runtime.Register (
            "d", 
            "(Ljava/lang/String;Ljava/lang/String;)V", 
            "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, IxneNix"
        )]
		void D(string p0, string p1);

		[Android.Runtime.Register (
            "e", 
            "(Ljava/lang/String;Ljava/lang/String;)V", 
            "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, IxneNix"
        )]
		void E(string p0, string p1);

		[Android.Runtime.Register (
            "i", 
            "(Ljava/lang/String;Ljava/lang/String;)V", 
            "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, IxneNix"
        )]
		void I(string p0, string p1);

		[Android.Runtime.Register (
            "v", 
            "(Ljava/lang/String;Ljava/lang/String;)V", 
            "GetV_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, IxneNix"
        )]
		void V(string p0, string p1);

		/// <summary>
		/// Like the other members, its connector points at ILogInvoker in the IxneNix assembly.
		/// </summary>
		[Android.Runtime.Register (
            "w", 
            "(Ljava/lang/String;Ljava/lang/String;)V", 
            "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, IxneNix"
        )]
		void W(string p0, string p1);
    }
}
