// Stand-in for CommunityToolkit.Maui.Core.Views.IPopup, the contract of a popup.
namespace CommunityToolkit.Maui.Core.Views;

public interface IPopup
{
    void Close(object result = null);
}
