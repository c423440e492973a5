namespace LanvoBex.Mobile.Core;

/// <summary>
/// An equality comparer built from two delegates, e.g. for Distinct by id.
/// </summary>
public class GenericEqualityComparer<T> : IEqualityComparer<T>
{
    private readonly Func<T, T, bool> _equals;
    private readonly Func<T, int> _getHashCode;

    public GenericEqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
    {
        _equals = equals;
        _getHashCode = getHashCode;
    }

    public bool Equals(T x, T y)
    {
        if (ReferenceEquals(x, y))
            return true;
        if (x is null || y is null)
            return false;
        return _equals(x, y);
    }

    public int GetHashCode(T obj) => obj is null ? 0 : _getHashCode(obj);
}
