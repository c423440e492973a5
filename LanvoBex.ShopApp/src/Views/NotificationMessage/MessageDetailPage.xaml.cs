/*
 * Page marked with the "message_detail" shell route that loads its XAML layout and supplies the
 * status bar colour and style it exposes through IHasStatusBarBehavior.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.NotificationMessage;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.NotificationMessage
{
    [ShellRoute("message_detail")]
    public partial class MessageDetailPage : BasePage, IHasStatusBarBehavior
    {
        public MessageDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The white bar is paired with DarkContent so the status bar icons stay readable against
        /// it.
        /// </summary>
        public Color StatusBarColor => Color.FromArgb("#ffffff");
        public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;
    }
}
