namespace LanvoBex.ShopApp.Blazor;

/// <summary>
/// Footer state of CustomVirtualize while it pages in more items.
/// </summary>
public enum LoadMoreStatus
{
    /// <summary>The first page is loading; nothing is shown.</summary>
    None,

    /// <summary>More items can be loaded.</summary>
    Idle,

    /// <summary>A further page is loading.</summary>
    Loading,

    /// <summary>All items are loaded.</summary>
    End,

    /// <summary>The last page failed; it can be asked for again.</summary>
    Error
}
