/*
 * Supplies a control template whose content depends on the stored user type: managers get
 * CpInfoView, and any other type gets FbInfoView.
 */
using LanvoBex.ShopApp.Data.Enums.Users;

namespace LanvoBex.ShopApp.Views.Shop;

public class ShopInfoTemplate: ControlTemplate
    {
        public ShopInfoTemplate() : base(() =>
        {
            // Read inside the factory, so the user type is checked each time content is built, not
            // once at construction.
            if (PreferenceService.UserType == UserType.Manager)
            {
                return new CpInfoView();
            }

            return new FbInfoView();
        })
        {
        }
    }
