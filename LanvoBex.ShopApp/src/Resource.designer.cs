#pragma warning disable 1591

namespace LanvoBex.ShopApp
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.1.99.94")]
	public partial class Resource
	{
		static Resource()
		{
#if ANDROID
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
#endif
		}
	}
}
