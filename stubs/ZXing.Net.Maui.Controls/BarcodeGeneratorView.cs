// Stand-in for ZXing.Net.Maui.Controls.BarcodeGeneratorView: draws Value as a barcode of Format,
// encoded with ZXing.Net.
using ZXing.Common;

namespace ZXing.Net.Maui.Controls;

public class BarcodeGeneratorView : GraphicsView
{
    public static readonly BindableProperty FormatProperty =
        BindableProperty.Create(nameof(Format), typeof(BarcodeFormat), typeof(BarcodeGeneratorView), BarcodeFormat.QrCode, propertyChanged: OnBarcodeChanged);

    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(string), typeof(BarcodeGeneratorView), null, propertyChanged: OnBarcodeChanged);

    public BarcodeGeneratorView()
    {
        Drawable = new BarcodeDrawable(this);
    }

    public BarcodeFormat Format
    {
        get => (BarcodeFormat)GetValue(FormatProperty);
        set => SetValue(FormatProperty, value);
    }

    public string Value
    {
        get => (string)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    static void OnBarcodeChanged(BindableObject bindable, object oldValue, object newValue) => ((BarcodeGeneratorView)bindable).Invalidate();

    sealed class BarcodeDrawable : IDrawable
    {
        readonly BarcodeGeneratorView _view;

        public BarcodeDrawable(BarcodeGeneratorView view) => _view = view;

        public void Draw(ICanvas canvas, RectF dirtyRect)
        {
            if (string.IsNullOrEmpty(_view.Value) || dirtyRect.Width < 1 || dirtyRect.Height < 1)
            {
                return;
            }

            BitMatrix matrix = new MultiFormatWriter().encode(_view.Value, ToZXing(_view.Format), (int)dirtyRect.Width, (int)dirtyRect.Height);
            var cellWidth = dirtyRect.Width / matrix.Width;
            var cellHeight = dirtyRect.Height / matrix.Height;
            // Bars are always filled black in this stub, with no background drawn, while the
            // library draws them in its ForegroundColor over its BackgroundColor.
            canvas.FillColor = Colors.Black;
            for (var y = 0; y < matrix.Height; y++)
            {
                for (var x = 0; x < matrix.Width; x++)
                {
                    if (matrix[x, y])
                    {
                        canvas.FillRectangle(dirtyRect.X + x * cellWidth, dirtyRect.Y + y * cellHeight, cellWidth, cellHeight);
                    }
                }
            }
        }

        /// <summary>
        /// In this stub any format not named here is drawn as a QR code, while the library encodes
        /// each format it supports as that format.
        /// </summary>
        static ZXing.BarcodeFormat ToZXing(BarcodeFormat format) => format switch
        {
            BarcodeFormat.CodaBar => ZXing.BarcodeFormat.CODABAR,
            BarcodeFormat.Code39 => ZXing.BarcodeFormat.CODE_39,
            BarcodeFormat.Code93 => ZXing.BarcodeFormat.CODE_93,
            BarcodeFormat.Code128 => ZXing.BarcodeFormat.CODE_128,
            BarcodeFormat.Ean8 => ZXing.BarcodeFormat.EAN_8,
            BarcodeFormat.Ean13 => ZXing.BarcodeFormat.EAN_13,
            BarcodeFormat.Itf => ZXing.BarcodeFormat.ITF,
            BarcodeFormat.UpcA => ZXing.BarcodeFormat.UPC_A,
            BarcodeFormat.UpcE => ZXing.BarcodeFormat.UPC_E,
            _ => ZXing.BarcodeFormat.QR_CODE
        };
    }
}
