using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.ViewModels
{
    /// <summary>
    /// The flash-sale view model under the name TimeLimitKillPage.xaml's item template uses; it is
    /// Promotion.TimeLimitKillViewModel with one shared instance.
    /// </summary>
    public class LimitKillViewModel : Promotion.TimeLimitKillViewModel
    {
        public static LimitKillViewModel Default => Singleton.GetOrCreate<LimitKillViewModel>();
    }
}
