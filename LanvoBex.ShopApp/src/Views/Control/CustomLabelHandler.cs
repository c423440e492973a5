/*
 * Label handler subclass adding no behavior to the inherited LabelHandler.
 */
using Microsoft.Maui.Handlers;

namespace LanvoBex.ShopApp.Views.Control;

public class CustomLabelHandler : LabelHandler
{
    public CustomLabelHandler()
    {
    }
}
