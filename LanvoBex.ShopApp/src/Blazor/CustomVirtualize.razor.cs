/*
 * Declares an empty public class with no members.
 */
namespace LanvoBex.ShopApp.Blazor;

public class CustomVirtualize
{

}
