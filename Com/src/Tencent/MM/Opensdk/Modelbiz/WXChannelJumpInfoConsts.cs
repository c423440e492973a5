/*
 * Keeps the old constants name; the Obsolete error makes any use fail to compile.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Opensdk.Modelbiz {
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/IWXChannelJumpInfo", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'WXChannelJumpInfo' type. This type will be removed in a future release.", true)]
	public abstract class WXChannelJumpInfoConsts : WXChannelJumpInfo {

		/// <summary>
		/// The private constructor blocks instances and subclasses.
		/// </summary>
		private WXChannelJumpInfoConsts() { }
	}
}
