// Stand-in for CommunityToolkit.Maui.Core.StatusBarStyle: the icon style of the status bar.
namespace CommunityToolkit.Maui.Core;

public enum StatusBarStyle
{
    Default = 0,
    LightContent = 1,
    DarkContent = 2
}
