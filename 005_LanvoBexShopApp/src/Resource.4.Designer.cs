#pragma warning disable 1591

namespace LanvoBex.ShopApp {
	// Aapt-generated resource IDs for project LanvoBex.ShopApp.
	[System.CodeDom.Compiler.GeneratedCode ("Xamarin.Android.Build.Tasks", "13.1.99.94")]
	public partial class Resource {
		
		public partial class String {
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
