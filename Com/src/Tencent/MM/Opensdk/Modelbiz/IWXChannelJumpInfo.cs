/*
 * Exposes, as C# integer constants, the jump-type codes of the Java type registered by the
 * attribute below: 0 is unknown, 1 a mini program and 2 a URL. DoNotGenerateAcw=true means no
 * Android callable wrapper is generated, so the class only maps onto that existing Java type.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Opensdk.Modelbiz {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='IWXChannelJumpInfo']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/IWXChannelJumpInfo", DoNotGenerateAcw=true)]
	public abstract class WXChannelJumpInfo : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='IWXChannelJumpInfo']/field[@name='WX_CHANNEL_JUMP_TYPE_MINI_PROGRAM']"
		[Register ("WX_CHANNEL_JUMP_TYPE_MINI_PROGRAM")]
		public const int WxChannelJumpTypeMiniProgram = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='IWXChannelJumpInfo']/field[@name='WX_CHANNEL_JUMP_TYPE_UNKNOWN']"
		[Register ("WX_CHANNEL_JUMP_TYPE_UNKNOWN")]
		public const int WxChannelJumpTypeUnknown = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='IWXChannelJumpInfo']/field[@name='WX_CHANNEL_JUMP_TYPE_URL']"
		[Register ("WX_CHANNEL_JUMP_TYPE_URL")]
		public const int WxChannelJumpTypeUrl = (int) 2;

		/// <summary>
		/// The internal constructor stops code outside this assembly from creating or subclassing
		/// the class, and the constants are read without an instance.
		/// </summary>
		internal WXChannelJumpInfo ()
		{
		}
	}
}
