/*
 * Label subclass whose empty constructor adds nothing to the base Label.
 */
namespace LanvoBex.ShopApp.Views.Control;

public class FixLabel: Label
{
    public FixLabel()
    {

    }
}
