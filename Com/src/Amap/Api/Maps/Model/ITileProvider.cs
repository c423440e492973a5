/*
 * Binds a Java tile supplier interface: a managed implementation reports tile width and height and
 * returns a Tile, possibly null, for three int arguments.
 */
namespace Com.Amap.Api.Maps.Model
{
	[global::Android.Runtime.Register("com/amap/api/maps/model/TileProvider", "", "Com.Amap.Api.Maps.Model.ITileProviderInvoker")]
	public interface ITileProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		int TileHeight {
			// The Register attribute sits on the getter because Java exposes only getTileHeight,
			// with no setter.
			[global::Android.Runtime.Register("getTileHeight", "()I", "GetGetTileHeightHandler:Com.Amap.Api.Maps.Model.ITileProviderInvoker, AndroidMapBinding")]
			get;
		}

		int TileWidth {
			[global::Android.Runtime.Register("getTileWidth", "()I", "GetGetTileWidthHandler:Com.Amap.Api.Maps.Model.ITileProviderInvoker, AndroidMapBinding")]
			get;
		}
		
		[global::Android.Runtime.Register("getTile", "(III)Lcom/amap/api/maps/model/Tile;", "GetGetTile_IIIHandler:Com.Amap.Api.Maps.Model.ITileProviderInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Maps.Model.Tile? GetTile(int p0, int p1, int p2);

	}
}
