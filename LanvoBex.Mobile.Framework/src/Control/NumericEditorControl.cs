/*
 * A minus button, a numeric Entry and a plus button in one StackLayout edit a double EditorResult
 * bounded by SpinMin and SpinMax. Typed text reaches EditorResult through Commit, which parses
 * with the invariant culture, clamps, and then either stores the value or rewrites the entry.
 * Storing triggers ShowResult, which writes the value back into the entry. The buttons step from
 * the entry's current text, so uncommitted typed text is the base of a step. ExecuteWithEndEdit
 * and MakeRealTimeResult choose when each path reaches EditorResult.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// 数字步进输入框：[-] 输入框 [+]，结果限制在 SpinMin..SpinMax 之间，按 SpinStep 增减
    /// </summary>
    public class NumericEditorControl : ContentView
    {
        /// <summary>
        /// TwoWay by default, so a bound view-model value follows committed input; every change
        /// reformats the entry text.
        /// </summary>
        public static readonly BindableProperty EditorResultProperty =
            BindableProperty.Create(nameof(EditorResult), typeof(double), typeof(NumericEditorControl), 0d, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((NumericEditorControl)b).ShowResult());

        public static readonly BindableProperty SpinMinProperty =
            BindableProperty.Create(nameof(SpinMin), typeof(double), typeof(NumericEditorControl), 0d);

        public static readonly BindableProperty SpinMaxProperty =
            BindableProperty.Create(nameof(SpinMax), typeof(double), typeof(NumericEditorControl), double.MaxValue);

        public static readonly BindableProperty SpinStepProperty =
            BindableProperty.Create(nameof(SpinStep), typeof(double), typeof(NumericEditorControl), 1d);

        /// <summary>
        /// The flag is pushed to the whole layout, which covers both buttons and the entry.
        /// </summary>
        public static readonly BindableProperty IsAllowEditProperty =
            BindableProperty.Create(nameof(IsAllowEdit), typeof(bool), typeof(NumericEditorControl), true,
                propertyChanged: (b, o, n) => ((NumericEditorControl)b)._layout.IsEnabled = (bool)n);

        public static readonly BindableProperty MakeRealTimeResultProperty =
            BindableProperty.Create(nameof(MakeRealTimeResult), typeof(bool), typeof(NumericEditorControl), false);

        public static readonly BindableProperty ExecuteWithEndEditProperty =
            BindableProperty.Create(nameof(ExecuteWithEndEdit), typeof(bool), typeof(NumericEditorControl), false);

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(NumericEditorControl), StackOrientation.Horizontal,
                propertyChanged: (b, o, n) => ((NumericEditorControl)b)._layout.Orientation = (StackOrientation)n);

        public static readonly BindableProperty OutsideLabelPositionProperty =
            BindableProperty.Create(nameof(OutsideLabelPosition), typeof(OutsideLabelPosition), typeof(NumericEditorControl), OutsideLabelPosition.None);

        /// <summary>
        /// Starts horizontal to match the Orientation default, whose callback runs only on change.
        /// </summary>
        private readonly StackLayout _layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        private readonly Entry _entry = new Entry { Keyboard = Keyboard.Numeric, HorizontalTextAlignment = TextAlignment.Center, MinimumWidthRequest = 40 };

        public NumericEditorControl()
        {
            var minus = new Button { Text = "-", BackgroundColor = Colors.Transparent, TextColor = Colors.Black };
            var plus = new Button { Text = "+", BackgroundColor = Colors.Transparent, TextColor = Colors.Black };
            minus.Clicked += (s, e) => Spin(-SpinStep);
            plus.Clicked += (s, e) => Spin(SpinStep);
            _entry.TextChanged += (s, e) =>
            {
                // With ExecuteWithEndEdit off, every keystroke commits, so text that does not
                // parse, such as a lone "-", is replaced at once by the current result.
                if (!ExecuteWithEndEdit)
                {
                    Commit();
                }
            };
            // Completed and Unfocused always commit, whatever ExecuteWithEndEdit is.
            _entry.Completed += (s, e) => Commit();
            _entry.Unfocused += (s, e) => Commit();
            _layout.Children.Add(minus);
            _layout.Children.Add(_entry);
            _layout.Children.Add(plus);
            Content = _layout;
            // Fills the entry from the default result 0 before any binding applies.
            ShowResult();
        }

        /// <summary>
        /// 当前结果
        /// </summary>
        public double EditorResult
        {
            get => (double)GetValue(EditorResultProperty);
            set => SetValue(EditorResultProperty, value);
        }

        public double SpinMin
        {
            get => (double)GetValue(SpinMinProperty);
            set => SetValue(SpinMinProperty, value);
        }

        public double SpinMax
        {
            get => (double)GetValue(SpinMaxProperty);
            set => SetValue(SpinMaxProperty, value);
        }

        public double SpinStep
        {
            get => (double)GetValue(SpinStepProperty);
            set => SetValue(SpinStepProperty, value);
        }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool IsAllowEdit
        {
            get => (bool)GetValue(IsAllowEditProperty);
            set => SetValue(IsAllowEditProperty, value);
        }

        /// <summary>
        /// 点击 +/- 时立即更新结果；否则只改变输入框，结束编辑时才更新
        /// </summary>
        public bool MakeRealTimeResult
        {
            get => (bool)GetValue(MakeRealTimeResultProperty);
            set => SetValue(MakeRealTimeResultProperty, value);
        }

        /// <summary>
        /// 键入的数字在结束编辑（完成/失去焦点）时才更新结果
        /// </summary>
        public bool ExecuteWithEndEdit
        {
            get => (bool)GetValue(ExecuteWithEndEditProperty);
            set => SetValue(ExecuteWithEndEditProperty, value);
        }

        public StackOrientation Orientation
        {
            get => (StackOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public OutsideLabelPosition OutsideLabelPosition
        {
            get => (OutsideLabelPosition)GetValue(OutsideLabelPositionProperty);
            set => SetValue(OutsideLabelPositionProperty, value);
        }

        private void Spin(double step)
        {
            // The step starts from the entry text and falls back to EditorResult when that text
            // does not parse. Example: text "9", SpinStep 1, SpinMax 10: plus gives 10, and a
            // second plus stays at 10.
            var value = Clamp(Parse(_entry.Text) + step);
            if (MakeRealTimeResult)
            {
                EditorResult = value;
            }
            else
            {
                // Only the text changes here, but unless ExecuteWithEndEdit is true, the
                // TextChanged handler commits it straight away.
                _entry.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 输入框内容限制到范围内后作为结果
        /// </summary>
        private void Commit()
        {
            // An empty entry leaves EditorResult as it is and stays empty until something writes
            // the text.
            if (string.IsNullOrEmpty(_entry.Text))
            {
                return;
            }

            var value = Clamp(Parse(_entry.Text));
            // Storing a new value runs the property callback, which reformats the entry; e.g. "05"
            // with a result of 3 becomes 5 and is shown as "5".
            if (value != EditorResult)
            {
                EditorResult = value;
            }
            else
            {
                // When the value equals the current result, the callback does not reformat the
                // entry, so it is done here. This rewrites text such as "5.0", or an entry that
                // clamps back to the old result.
                ShowResult();
            }
        }

        private void ShowResult()
        {
            _entry.Text = EditorResult.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Any parse failure yields the current result, so invalid text ends as no change.
        /// </summary>
        private double Parse(string text) =>
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : EditorResult;

        /// <summary>
        /// Example with SpinMin 0 and SpinMax 10: 12 becomes 10 and -3 becomes 0. If SpinMin
        /// exceeds SpinMax, the result is SpinMin.
        /// </summary>
        private double Clamp(double value) => Math.Max(SpinMin, Math.Min(SpinMax, value));
    }

    /// <summary>
    /// 外部标签的位置
    /// </summary>
    public enum OutsideLabelPosition
    {
        None,
        StickTop,
        StickBottom
    }
}
