/*
 * Restricts an Entry to numeric text. Every TextChanged is checked by IsValid. When AutoCorrect is
 * on and the new text fails, the entry is set back to the previous text, or emptied if that also
 * fails. IsValid accepts partial input, so typing can pass through states like "-" or "3.".
 */
using System.Linq;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Behaviors
{
    /// <summary>
    /// 数字输入限制：只允许数字，AllowNegative 允许负号，AllowDigit 允许小数；
    /// AutoCorrect 时不合规的输入恢复为输入前的内容
    /// </summary>
    public class NumberInputBehavior : BindableBehavior<Entry>
    {
        public static readonly BindableProperty AllowDigitProperty =
            BindableProperty.Create(nameof(AllowDigit), typeof(bool), typeof(NumberInputBehavior), true);

        public static readonly BindableProperty AllowNegativeProperty =
            BindableProperty.Create(nameof(AllowNegative), typeof(bool), typeof(NumberInputBehavior), true);

        public static readonly BindableProperty AutoCorrectProperty =
            BindableProperty.Create(nameof(AutoCorrect), typeof(bool), typeof(NumberInputBehavior), true);

        public bool AllowDigit
        {
            get => (bool)GetValue(AllowDigitProperty);
            set => SetValue(AllowDigitProperty, value);
        }

        public bool AllowNegative
        {
            get => (bool)GetValue(AllowNegativeProperty);
            set => SetValue(AllowNegativeProperty, value);
        }

        public bool AutoCorrect
        {
            get => (bool)GetValue(AutoCorrectProperty);
            set => SetValue(AutoCorrectProperty, value);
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
            // Setting Text here raises TextChanged again, but the restored or empty text passes
            // IsValid, so the check stops there.
            if (AutoCorrect && !IsValid(e.NewTextValue))
            {
                ((Entry)sender).Text = IsValid(e.OldTextValue) ? e.OldTextValue : string.Empty;
            }
        }

        /// <summary>
        /// 空串或输入中的数字（如 "-"、"1."）都算合规
        /// </summary>
        internal bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            // A leading minus is stripped only when AllowNegative is true; otherwise "-" fails the
            // character check below. Example: "-1.5" with both flags on gives body "1.5", one dot,
            // valid.
            var body = AllowNegative && text[0] == '-' ? text.Substring(1) : text;
            var dots = body.Count(c => c == '.');
            // AllowDigit decides whether one dot is allowed or none. "1.2.3" always fails, and "."
            // alone passes when dots are allowed.
            return body.All(c => char.IsAsciiDigit(c) || c == '.') && (AllowDigit ? dots <= 1 : dots == 0);
        }
    }
}
