namespace LanvoBex.ShopApp.Services;

/// <summary>
/// A business rule failed; Message is the text shown to the user.
/// </summary>
public class GartedorA1Exception : Exception
{
    public GartedorA1Exception(string message) : base(message)
    {
    }
}
