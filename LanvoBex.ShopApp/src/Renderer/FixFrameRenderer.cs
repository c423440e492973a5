/*
 * Android frame renderer that only passes the context to FrameRenderer and adds no behavior.
 */
using Android.Content;
using JetBrains.Annotations;
using Microsoft.Maui.Controls.Handlers.Compatibility;

namespace LanvoBex.ShopApp.Renderer;


public class FixFrameRenderer : FrameRenderer
{
    public FixFrameRenderer([NotNullAttribute] Context context) : base(context)
    {
    }
}
