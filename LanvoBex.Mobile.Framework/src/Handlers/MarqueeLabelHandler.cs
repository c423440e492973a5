/*
 * Android label handler that calls RequestFocus on the native text view every time its text
 * changes; it subscribes to TextChanged when the handler connects. Apart from that it acts as the
 * standard label handler: UpdateValue only delegates, and its mappers start from
 * LabelHandler.Mapper with no extra entries.
 */
using Android.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class MarqueeLabelHandler : LabelHandler
    {
        public MarqueeLabelHandler() : base(PropertyMapper, CommandMapper)
        {
        }

        public override void UpdateValue(string property)
        {
            base.UpdateValue(property);
        }

        protected override void ConnectHandler(AndroidX.AppCompat.Widget.AppCompatTextView platformView)
        {
            base.ConnectHandler(platformView);
            platformView.TextChanged += OnTextChanged;
        }

        private static void UpdateProperty(LabelHandler handler, Microsoft.Maui.ILabel view)
        {
            ((TextView)handler.PlatformView).RequestFocus();
        }

        private void OnTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            PlatformView.RequestFocus();
        }

        /// <summary>
        /// This is a new mapper seeded from LabelHandler.Mapper, so any entry added here affects
        /// only this handler.
        /// </summary>
        public static IPropertyMapper<Microsoft.Maui.ILabel, LabelHandler> PropertyMapper = new PropertyMapper<Microsoft.Maui.ILabel, LabelHandler>(LabelHandler.Mapper);

        public static CommandMapper<Microsoft.Maui.ILabel, LabelHandler> CommandMapper = new();
    }
}
