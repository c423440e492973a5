/*
 * An empty view model type with no state or behavior.
 */
namespace LanvoBex.Mobile.Framework.ViewModels;

public class EzViewModel
{
    public EzViewModel()
    {
    }
}
