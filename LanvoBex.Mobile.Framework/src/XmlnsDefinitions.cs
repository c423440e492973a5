using Microsoft.Maui.Controls;

// The controls' XAML namespace, used by pages as xmlns:controls="http://schemas.welnoto.cn/lanvobex/controls".
[assembly: XmlnsDefinition("http://schemas.welnoto.cn/lanvobex/controls", "LanvoBex.Mobile.Framework.Control")]
