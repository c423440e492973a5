/// <summary>
/// Holds compile-time string constants: three namespace URIs for pages, view models and Blazor
/// pages, plus one dotted name prefix.
/// </summary>
internal class XamlNamespaceConstants
{
    public const string XamlViewNamespace = "http://schemas.shopvendor.example/lanvobex/pages";
    public const string ViewmodelNamespace = "http://schemas.shopvendor.example/lanvobex/models";
    public const string BlazorPageNamespace = "http://schemas.shopvendor.example/lanvobex/blazor";
    public const string NamespacePrefix = "LanvoBex.ShopApp";
}
