/*
 * Outcome of loading a PDF document: Success is 0, Failure is 1.
 */
namespace LanvoBex.Mobile.Framework.Control
{
    public enum PdfDocumentLoadStatus
    {
        Success = 0,
        Failure = 1
    }
}
