#pragma warning disable 1591

namespace LanvoBex.ShopApp
{

    public partial class Resource
    {

        public partial class Color
        {

            static Color()
            {
#if ANDROID
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
#endif
            }

            private Color()
            {
            }
        }
    }
}
#pragma warning restore 1591
