#pragma warning disable 1591

namespace LanvoBex.ShopApp
{
	/// <summary>
	///  At runtime, the Android application development platform generates the R
	///  class, which provides an interface to applications resources.
	///  Unlike in Windows Presentation Foundation (WPF), the Android R class is
	///  generated at build time, and changes to the application's resource
	///  set are not reflected until you rebuild the application.  This is
	///  especially important with respect to references from layout elements
	///  (e.g., android:id="@+id/Button01") that are compiled into the binary Android
	///  resources (BAR) file; if Button01 is deleted, added, or renamed, you
	///  must clean your application project.
	/// </summary>
	public partial class Resource
	{
		public partial class Styleable
		{
			private Styleable()
			{
			}
		}

		public partial class Xml
		{
			// aapt resource value: 0x7F120000
			public const int aid_list = 2131886080;

			// aapt resource value: 0x7F120001
			public const int image_share_filepaths = 2131886081;

			// aapt resource value: 0x7F120002
			public const int microsoft_maui_essentials_fileprovider_file_paths = 2131886082;
			
			static Xml()
			{
#if ANDROID
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
#endif
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
