// Stand-in for CommunityToolkit.Maui.Core.IToast: a short text notice that can be shown.
namespace CommunityToolkit.Maui.Core;

public interface IToast
{
    Task Show(CancellationToken token = default);
}
