/*
 * Lets a behavior bind against its element's data: on attach it stores the element and copies the
 * element's BindingContext to itself, then copies it again on every context change until it is
 * detached.
 */
using System;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Behaviors
{
    public class BindableBehavior<T> : Behavior<T> where T : BindableObject
    {
        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T element)
        {
            base.OnAttachedTo(element);
            AssociatedObject = element;

            // Skipped when null so that a context already set on the behavior is not cleared at
            // attach time.
            if (element.BindingContext != null)
                BindingContext = element.BindingContext;

            element.BindingContextChanged += OnBindingContextChanged;
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnDetachingFrom(T element)
        {
            element.BindingContextChanged -= OnBindingContextChanged;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindingContext = AssociatedObject.BindingContext;
        }
    }
}
