/*
 * Cuts Entry text to at most DecimalLength digits after the first dot on every TextChanged. Text
 * without a dot, and null text, is left alone.
 */
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Behaviors
{
    /// <summary>
    /// 限制输入的小数位数（DecimalLength），多出的小数位被截掉
    /// </summary>
    public class NumericDecimalLengthLimitBehavior : BindableBehavior<Entry>
    {
        public static readonly BindableProperty DecimalLengthProperty =
            BindableProperty.Create(nameof(DecimalLength), typeof(int), typeof(NumericDecimalLengthLimitBehavior), 2);

        public int DecimalLength
        {
            get => (int)GetValue(DecimalLengthProperty);
            set => SetValue(DecimalLengthProperty, value);
        }

        protected override void OnAttachedTo(Entry element)
        {
            base.OnAttachedTo(element);
            element.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry element)
        {
            element.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(element);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var text = e.NewTextValue;
            var dot = text?.IndexOf('.') ?? -1;
            // The number of digits after the dot is Length - dot - 1. Example: "3.14159" with
            // DecimalLength 2 has the dot at 1 and 5 decimals, so it becomes "3.14"; with
            // DecimalLength 0 the dot stays, giving "3.".
            if (dot >= 0 && text.Length - dot - 1 > DecimalLength)
            {
                ((Entry)sender).Text = text.Substring(0, dot + 1 + DecimalLength);
            }
        }
    }
}
