namespace LanvoBex.Mobile.Shared.Views.Photo
{
    /// <summary>
    /// A photo shown in the photo grid.
    /// </summary>
    public interface IPhoto
    {
        string PhotoPath { get; }
    }

    /// <summary>
    /// An entry of the photo grid: the add-photo tile or a photo.
    /// </summary>
    public interface IPhotoExtension
    {
        LayoutItemType ItemType { get; }
    }

    public enum LayoutItemType
    {
        AddPhoto,
        ShowPhoto
    }
}
