namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Marks the app's models: the types that are projected to DTOs and validated.
/// </summary>
public interface IModel
{
}
