/*
 * Keeps one instance per requested type in a shared concurrent dictionary. The instance is created
 * on the first request, either by the service locator or by a factory the caller supplies.
 */
using System.Collections.Concurrent;

namespace LanvoBex.Mobile.Framework;

public class Singleton
{
    public static readonly ConcurrentDictionary<Type, object> _container = new();

    public static T GetOrCreate<T>() where T : class
    {
        return (T)_container.GetOrAdd(typeof(T), _ => ServiceLocator.GetServiceOrCreateInstance<T>());
    }

    /// <summary>
    /// The first overload to store a type wins, and any later factory for that type is ignored. In
    /// a race the factory may run more than once, but only one result is kept.
    /// </summary>
    public static T GetOrCreate<T>(Func<T> factory) where T : class
    {
        return (T)_container.GetOrAdd(typeof(T), _ => factory.Invoke());
    }
}
