#if ANDROID
using Android.Views.InputMethods;
using Android.Widget;
#endif
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Shared.Views
{
    public class CustomEntry : Entry
    {
        public bool IsForceFocus
        {
            get => (bool)GetValue(IsForceFocusProperty);
            set => SetValue(IsForceFocusProperty, value);
        }

        /// <summary>
        /// 首次获取焦点后需要在TextView.Post方法里等待一下，否则首次无法弹起软键盘
        /// </summary>
        protected override void OnHandlerChanged()
        {
            ChangeFocus();
            base.OnHandlerChanged();
        }

        private void ChangeFocus()
        {
            // Does nothing until the flag is true and a platform TextView exists; OnHandlerChanged
            // calls this again once the handler is attached.
            if (!IsForceFocus) return;

#if ANDROID
            var tv = Handler?.PlatformView as TextView;
            if (tv is null) return;

            // Runs after the view is laid out and attached, since an immediate focus request
            // cannot raise the keyboard the first time.
            tv.Post(() =>
            {
                tv.Focusable = true;
                tv.Clickable = true;
                tv.RequestFocus();
                ((InputMethodManager)global::Android.App.Application.Context.GetSystemService("input_method"))?.ShowSoftInput(tv, ShowFlags.Implicit);
            });
#endif
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Setting the flag to true re-triggers focus each time, including later bindings after
            // the first attach.
            if (propertyName == IsForceFocusProperty.PropertyName && IsForceFocus)
            {
                ChangeFocus();
                return;
            }

            base.OnPropertyChanged(propertyName);
        }

        public static readonly BindableProperty IsForceFocusProperty = BindableProperty.Create(nameof(IsForceFocus), typeof(bool), typeof(CustomEntry));
    }
}
