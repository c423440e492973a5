/*
 * Holds the two shapes of picker data: the raw records returned by the data delegate and the
 * selectable item models they are mapped into.
 */
namespace LanvoBex.Mobile.Shared.Components
{
	public class GenericPickItemModel : LanvoBex.Mobile.Framework.Control.DataPickItemModel<long>
	{
		/// <summary>
		/// 拓展属性
		/// </summary>
		public Dictionary<string, object>? Properties { get; set; }
	}

	public class GenericPickDataModel
	{
		public long Id { get; set; }

		public string? Name { get; set; }

		public string? Code { get; set; }

		public Dictionary<string, object>? Properties { get; set; }
	}
}
