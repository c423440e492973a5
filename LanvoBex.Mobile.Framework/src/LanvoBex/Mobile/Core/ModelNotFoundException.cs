namespace LanvoBex.Mobile.Core;

/// <summary>
/// Thrown when a model that is looked up does not exist.
/// </summary>
public class ModelNotFoundException : Exception
{
}
