namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Marks the business services; BaseServiceExtension.TaskToObservable hangs off it.
/// </summary>
public interface IBaseService
{
}
