namespace LanvoBex.ShopApp.Models.General;

/// <summary>
/// A photo that is either a local file (FullPath) or, once uploaded, a server photo identified by
/// RemoteKey.
/// </summary>
public class PhotoModel : IModel
{
    public string FullPath { get; set; }

    /// <summary>
    /// Server key of the uploaded photo.
    /// </summary>
    public string RemoteKey { get; set; }

    /// <summary>
    /// Server id of a photo that came from the server; 0 for a new upload.
    /// </summary>
    public long RemoteId { get; set; }

    /// <summary>
    /// A photo with a server key needs no upload.
    /// </summary>
    public bool IsRemote => !string.IsNullOrEmpty(RemoteKey);
}
