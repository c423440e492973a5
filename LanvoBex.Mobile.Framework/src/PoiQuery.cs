/*
 * A paged point-of-interest search whose equality and hash both derive from one dot-joined text
 * key.
 */
using System.Globalization;

namespace LanvoBex.Mobile.Framework;
public class PoiQuery
{
    public int PageNumber { get; set; }
    public int PageSize { get; set; } = 64;
    public Latlng Coord { get; set; }
    public string Keyword { get; set; }

    public override string ToString()
    {
        // Invariant culture fixes the decimal point in every locale; a null Coord leaves both
        // fields empty, e.g. "0.64...Cafe".
        return $"{PageNumber}.{PageSize}.{Coord?.Latitude.ToString(CultureInfo.InvariantCulture) ?? ""}.{Coord?.Longtitude.ToString(CultureInfo.InvariantCulture) ?? ""}.{Keyword}";
    }

    public override int GetHashCode()
    {
        return ToString().GetHashCode();
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        if (obj == this) return true;

        // Any object whose ToString yields the same text counts as equal.
        return ToString().Equals(obj.ToString());
    }
}
