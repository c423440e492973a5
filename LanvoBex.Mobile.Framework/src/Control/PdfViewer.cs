/*
 * Defines a MAUI view that holds a PDF source string and reports loading to subscribers. The
 * public Send methods let code outside the view raise LoadStarted, LoadProgressChanged and
 * DocumentLoaded, usually in that order for one load. DocumentLoaded carries its status in
 * PdfDocumentLoadedEventArgs.
 */
using System;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public partial class PdfViewer : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(PdfViewer));
        public string Source
        {
            get => (string) GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public event EventHandler<PdfDocumentLoadedEventArgs> DocumentLoaded;
        public event EventHandler LoadStarted;
        public event EventHandler<int> LoadProgressChanged;

        /// <summary>
        /// Each Send method raises nothing when no handler is attached, because of the
        /// null-conditional invoke.
        /// </summary>
        public void SendDocumentLoaded(PdfDocumentLoadStatus status)
        {
            DocumentLoaded?.Invoke(this, new PdfDocumentLoadedEventArgs(status));
        }

        public void SendLoadStarted()
        {
            LoadStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The progress value is passed through unchanged; no range is enforced here.
        /// </summary>
        public void SendProgress(int progress)
        {
            LoadProgressChanged?.Invoke(this, progress);
        }
    }

    public class PdfDocumentLoadedEventArgs : EventArgs
    {
        public PdfDocumentLoadedEventArgs(PdfDocumentLoadStatus status)
        {
            Status = status;
        }

        public PdfDocumentLoadStatus Status { get; }
    }
}
