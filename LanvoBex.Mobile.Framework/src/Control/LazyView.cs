/*
 * Creates TView only when LoadViewAsync runs, passing it the current BindingContext, then marks
 * the view loaded and returns a completed task.
 */
using Microsoft.Maui.Controls;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Control
{
    public class LazyView<TView> : BaseLazyView where TView : View, new()
    {
        public override ValueTask LoadViewAsync()
        {
            TView view = new TView { BindingContext = this.BindingContext };
            Content = view;
            SetIsLoaded(true);
            return new ValueTask(Task.FromResult(true));
        }
    }
}
