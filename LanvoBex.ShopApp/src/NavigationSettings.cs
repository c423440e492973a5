/*
 * Plain settings holder with a pop-last flag, false by default, and two async callbacks.
 */
namespace LanvoBex.ShopApp;

internal class NavigationSettings
{
    public bool PopLastPage { get; set; } = false;
    public Func<Task> BeforeAction { get; set; }
    public Func<Task> PushedAction { get; set; }
}
