/*
 * Android handler that shows a PdfViewer's Source in a native WebView. It loads a viewer page
 * bundled in the app assets and passes the escaped source as its file query value. The mapper
 * calls MapSource whenever Source is mapped, and MapSource raises the load-started event. The
 * PdfViewClient installed in CreatePlatformView later reports success or failure. Helper methods
 * download a remote PDF into an app storage folder and reuse a file already saved under the same
 * name.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Microsoft.Maui.Handlers;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using LanvoBex.Mobile.Framework.Control;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class PdfViewerHandler : ViewHandler<PdfViewer, WebView>
    {
        private readonly Lazy<WebClient> _client = new Lazy<WebClient>(() => new WebClient(), true);

        public PdfViewerHandler() : base(PdfViewerMapper)
        {
        }

        private WebClient DownloadClient => _client.Value;

        protected override WebView CreatePlatformView()
        {
            var nativeWebView = new WebView(Context);
            // -1 is MATCH_PARENT, so the web view fills its parent in both directions.
            nativeWebView.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
            nativeWebView.Settings.CacheMode = CacheModes.Default;
            nativeWebView.Settings.JavaScriptEnabled = true;
            // Lets the file-based viewer page read the document from other origins, such as a
            // remote source passed in the query.
            nativeWebView.Settings.AllowUniversalAccessFromFileURLs = true;
            nativeWebView.Settings.SetSupportZoom(true);
            nativeWebView.Settings.BuiltInZoomControls = true;
            nativeWebView.Settings.DisplayZoomControls = true;
            nativeWebView.SetWebViewClient(new PdfViewClient(VirtualView));
            return nativeWebView;
        }

        public static void MapSource(PdfViewerHandler handler, PdfViewer view)
        {
            if (view.Source is null)
                return;

            try
            {
                handler.VirtualView.SendLoadStarted();
                // EscapeDataString encodes the whole source so it stays one query value; for
                // example, a/b c.pdf becomes a%2Fb%20c.pdf.
                handler.PlatformView.LoadUrl("file:///android_asset/pdf/web/viewer.html?file=" + Uri.EscapeDataString(view.Source.ToString()));
            }
            catch
            {
                // Only exceptions thrown while starting the load reach here; later page errors
                // arrive through PdfViewClient.
                handler.VirtualView.SendDocumentLoaded(PdfDocumentLoadStatus.Failure);
            }
        }

        private async Task<string> DownloadPdfAsync(Uri source)
        {
            // The last URI segment names the file, so a path of /docs/a.pdf gives a.pdf; a blank
            // segment gets a random GUID name instead.
            var fileName = source.Segments[source.Segments.Length - 1];
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = $"{Guid.NewGuid():N}.pdf";

            var directory = GetStoreDirectory(Context, "pdf");

            var file = new Java.IO.File(directory, fileName);
            if (file.Exists())
            {
                return file.Path;
            }

            var task = new TaskCompletionSource();
            DownloadClient.DownloadFileCompleted += (sender, args) =>
            {
                if (args.Cancelled)
                    task.SetCanceled();
                else if (args.Error != null)
                    task.SetException(args.Error);
                else
                    task.SetResult();
            };
            DownloadClient.DownloadFileAsync(source, file.Path);
            await task.Task;
            return file.Path;
        }

        private static Java.IO.File GetStoreDirectory(Context context, string subdirectory)
        {
            // Falls back from external app storage to the internal files directory, and then to a
            // path built from the package name.
            var baseDir = context.GetExternalFilesDir(null);
            if (baseDir == null)
                baseDir = context.FilesDir;
            if (baseDir == null)
                baseDir = new Java.IO.File("/data/data/" + context.PackageName + "/file");

            var directory = new Java.IO.File(baseDir, subdirectory);
            if (!directory.Exists())
            {
                directory.Mkdirs();
            }

            return directory;
        }

        public static PropertyMapper<PdfViewer, PdfViewerHandler> PdfViewerMapper =
            new(ViewHandler.ViewMapper)
            {
                ["Source"] = MapSource
            };
    }
}
