namespace LanvoBex.Mobile.Shared.Components
{
	/// <summary>
	/// Loads one page of pick rows for the keyword (pageNumber starts at 1).
	/// </summary>
	public delegate Task<List<GenericPickDataModel>> GenericPickDataDelegate(string? keyword, int pageNumber, int pageSize, CancellationToken cancellationToken);
}
