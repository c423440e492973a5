/*
 * Item types for a photo list: a placeholder for the add button, and a wrapper around any photo
 * object. Each is tagged with the layout kind that PhotoTemplate uses to pick a template.
 */
namespace LanvoBex.Mobile.Shared.Views.Photo
{
    internal class PhotoButton : IPhotoExtension
    {
        public LayoutItemType ItemType => LayoutItemType.AddPhoto;
    }

    internal class Photo : IPhoto, IPhotoExtension
    {
        private object _realPhoto;

        internal Photo(object photo)
        {
            _realPhoto = photo;
        }

        public LayoutItemType ItemType => LayoutItemType.ShowPhoto;

        public string PhotoPath
        {
            // A string is itself the path, an IPhoto delegates, other objects use ToString, and
            // null gives null.
            get
            {
                if (_realPhoto is string)
                    return (string)_realPhoto;
                else if (_realPhoto is IPhoto)
                    return ((IPhoto)_realPhoto).PhotoPath;
                else
                    return _realPhoto?.ToString();
            }
        }

        internal object RealPhoto => _realPhoto;
    }
}
