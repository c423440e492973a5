/*
 * WebViewClient that reports a PdfViewer's load result: a finished page sends Success and either
 * error overload sends Failure, each after the base call runs.
 */
using Android.Content;
using Android.Webkit;
using LanvoBex.Mobile.Framework.Control;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class PdfViewClient : WebViewClient
    {
        /// <summary>
        /// This may be null; every callback null-checks it, so a client without a viewer only runs
        /// the base behavior.
        /// </summary>
        private PdfViewer _element;

        public PdfViewClient(PdfViewer element)
        {
            _element = element;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _element?.SendDocumentLoaded(PdfDocumentLoadStatus.Success);
        }

        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
            _element?.SendDocumentLoaded(PdfDocumentLoadStatus.Failure);
        }

        public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            _element?.SendDocumentLoaded(PdfDocumentLoadStatus.Failure);
        }
    }
}
