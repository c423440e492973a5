#pragma warning disable 1591

namespace LanvoBex.ShopApp
{
	public partial class Resource
	{
		public partial class Style
		{			
			static Style()
			{
#if ANDROID
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
#endif
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
