/*
 * Routes localx-scheme URLs to the renderer's local-path loader. Any other URL, or a renderer
 * without IWebLocalDelegate, takes the normal URL load.
 */
using System;
using LanvoBex.Mobile.Framework.Interface;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 扩展URl WebView Source
    /// </summary>
    public class ExtUrlWebViewSource : UrlWebViewSource
    {
        /// <summary>
        /// Loads the specified renderer.
        /// </summary>
        /// <param name="renderer">The renderer.</param>
        public override void Load(IWebViewDelegate renderer)
        {
            if (renderer is IWebLocalDelegate localDelegate)
            {
                // Url is parsed only for renderers that can load local paths, and parsing throws
                // if Url is not a valid absolute URI.
                Uri uri = new Uri(Url);
                if (uri.Scheme.Equals("localx"))
                {
                    localDelegate.LoadLocalPath(Url);
                    return;
                }
            }

            base.Load(renderer);
        }
    }
}
