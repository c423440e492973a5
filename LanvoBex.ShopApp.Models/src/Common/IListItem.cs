namespace LanvoBex.ShopApp.Models.Common;

/// <summary>
/// Marks a model shown as an item of a list.
/// </summary>
public interface IListItem
{
}
