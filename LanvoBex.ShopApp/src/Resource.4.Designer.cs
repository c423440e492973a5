#pragma warning disable 1591

namespace LanvoBex.ShopApp {
	// Aapt-generated resource IDs for project LanvoBex.ShopApp.
	public partial class Resource {
		
		public partial class String {
			
			static String()
			{
#if ANDROID
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
#endif
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
