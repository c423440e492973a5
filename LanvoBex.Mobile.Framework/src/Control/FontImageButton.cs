/*
 * Shows a font glyph as the image of an ImageButton. The constructor installs a FontImageSource as
 * Source, and each of the three bindable properties pushes its new value into that source through
 * a static change handler. Each handler first checks that Source is still a FontImageSource. Once
 * Source is replaced with another kind of image source, later changes to FontFamily, Glyph or
 * Color are stored on the button but no longer shown. GridItemWrapper is a separate holder that
 * pairs a data item with a grid column and row.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.Mobile.Framework.Control
{
    public class FontImageButton : ImageButton
    {
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily", typeof(string), typeof(FontImageButton), string.Empty, propertyChanged: HandleFontFamilyChanged);
        public static readonly BindableProperty GlyphProperty =
            BindableProperty.Create("Glyph", typeof(string), typeof(FontImageButton), string.Empty, propertyChanged: HandleGlyphChanged);
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create("Color", typeof(Color), typeof(FontImageButton), Color.FromArgb("#000"), propertyChanged: HandleColorChanged);
        /// <summary>
        /// Change handlers run only when a value actually changes, so the source keeps its own
        /// initial values until a property is set to something other than its default.
        /// </summary>
        public FontImageButton()
        {
            Source = new FontImageSource();
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        private static void HandleFontFamilyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            if (bindableObject is FontImageButton { Source: FontImageSource fontImageSource})
            {
                fontImageSource.FontFamily = newValue as string;
            }
        }

        public string Glyph
        {
            get { return (string)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        private static void HandleGlyphChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            if (bindableObject is FontImageButton { Source: FontImageSource fontImageSource })
            {
                fontImageSource.Glyph = newValue as string;
            }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void HandleColorChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            if (bindableObject is FontImageButton { Source: FontImageSource fontImageSource })
            {
                fontImageSource.Color = (Color)newValue;
            }
        }
    }

    public class GridItemWrapper<TData>
    {
        public GridItemWrapper(TData data, int column, int row)
        {
            Column = column;
            Row = row;
            Data = data;
        }
        public int Column { get; set; }
        public int Row { get; set; }
        public TData Data { get; set; }
    }
}
