/*
 * An image source whose picture comes from the base64 text in Content. The Stream delegate decodes
 * Content into a MemoryStream each time the image is loaded. Changing Content reassigns that
 * delegate so that bound images load again.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public class Base64ImageSource : Microsoft.Maui.Controls.StreamImageSource, IDisposable
    {
        public static readonly BindableProperty ContentProperty =
                    BindableProperty.Create(nameof(Content), typeof(string), typeof(Microsoft.Maui.Controls.StreamImageSource),
                                string.Empty, propertyChanged: HandleContentChanged);
        public Base64ImageSource()
        {
            // Decoding happens on each load request, so the image uses whatever Content holds at
            // load time, not at construction.
            Stream = (cancellationToken) => GetStreamAsync();
        }

        public string Content
        {
            get => (string)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        private static async void HandleContentChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var imageSource = bindableObject as Base64ImageSource;
            var content = imageSource.Content;
            if (string.IsNullOrWhiteSpace(content))
            {
                imageSource.Stream = null;
            }
            try
            {
                // Reassigning Stream, even with an equivalent delegate, is what makes
                // StreamImageSource report a source change.
                imageSource.Stream = (cancellationToken) => imageSource.GetStreamAsync();

            }
            catch (Exception)
            {

            }
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only sets IsDisposed, because the instance keeps no stream of its own.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (!IsDisposed)
            {
                IsDisposed = true;
            }
        }
        #endregion
        #region private
        /// <summary>
        /// 获取当前图片流
        /// </summary>
        private Task<Stream> GetStreamAsync()
        {
            // Invalid base64 makes Convert.FromBase64String throw FormatException inside the
            // delegate. Each call returns a new stream that the caller owns.
            var stream = new MemoryStream(Convert.FromBase64String(this.Content));
            return Task.FromResult(stream as Stream);
        }
        #endregion

        public bool IsDisposed { get; set; }
    }

}
