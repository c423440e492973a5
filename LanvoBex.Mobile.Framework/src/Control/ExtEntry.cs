#if ANDROID
using Android.Content;
using Android.Views.InputMethods;
using Android.Widget;
#endif
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// <see cref="KeyboardExt"/> + <see cref="Entry"/>
    /// </summary>
    public class ExtEntry : Entry
    {
        /// <summary>
        /// 加强型 <see cref="Keyboard"/> 类型
        /// </summary>
        public KeyboardExt KeyboardExt
        {
            get => (KeyboardExt)GetValue(keyboardExtProperty);
            set => SetValue(keyboardExtProperty, value);
        }

        public static readonly BindableProperty keyboardExtProperty =
            BindableProperty.Create(nameof(KeyboardExt), typeof(KeyboardExt), typeof(ExtEntry), default);

        /// <summary>
        /// The native view exists only once a handler is attached. Before that, ChangeKeyboard
        /// returns without doing anything.
        /// </summary>
        protected override void OnHandlerChanged()
        {
            ChangeKeyboard();
            base.OnHandlerChanged();
        }

        /// <summary>
        /// 属性发生变化的时候重新设置
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (propertyName == keyboardExtProperty.PropertyName)
            {
                // Without a handler there is nothing to change yet. OnHandlerChanged applies the
                // value once the handler is attached.
                if (Handler?.PlatformView != null)
                {
                    ChangeKeyboard();
                }
            }
            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// 更改键盘类型
        /// </summary>
        private void ChangeKeyboard()
        {
            if (Handler?.PlatformView == null)
                return;

            // Only ForceInteger changes the input type. Any other value leaves the flags already
            // set on the native view.
#if ANDROID
            if (KeyboardExt == KeyboardExt.ForceInteger)
            {
                unchecked { ((TextView)Handler.PlatformView).InputType = (((TextView)Handler.PlatformView).InputType & (global::Android.Text.InputTypes)~global::Android.Text.InputTypes.MaskClass) | global::Android.Text.InputTypes.ClassNumber; }
                // Clears only the decimal flag and keeps the number class and other flags, so the
                // keyboard offers no decimal point.
                unchecked { ((TextView)Handler.PlatformView).InputType &= (global::Android.Text.InputTypes)~global::Android.Text.InputTypes.NumberFlagDecimal; }
            }
#endif
        }
    }
}
