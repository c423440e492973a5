/*
 * Adds an empty parameterless constructor to the PDF viewer's Android part.
 */
namespace LanvoBex.Mobile.Framework.Control
{
    public partial class PdfViewer
    {
        public PdfViewer()
        {
        }
    }
}
