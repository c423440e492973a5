/*
 * Resolves services from the running MAUI application's service provider, from a caller-supplied
 * provider, or from a newly created scope; a null provider argument falls back to the
 * application-wide one.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;

public static class ServiceLocator
{
    public static IServiceProvider? Current => IPlatformApplication.Current.Services;

    public static TService? GetService<TService>(bool newScope = false)
    {
        var provider = newScope ? Current.CreateScope().ServiceProvider : Current;
        return GetService<TService>(provider);
    }

    public static TService? GetService<TService>(IServiceProvider? provider) => (provider ?? Current).GetService<TService>();

    /// <summary>
    /// Returns the registered service if there is one, otherwise constructs TService and fills its
    /// constructor parameters from the provider.
    /// </summary>
    public static TService GetServiceOrCreateInstance<TService>(IServiceProvider? provider = null) where TService : notnull => ActivatorUtilities.GetServiceOrCreateInstance<TService>(provider ?? Current);

    public static object? GetService(Type serviceType, bool newScope = false)
    {
        var provider = newScope ? Current.CreateScope().ServiceProvider : Current;
        return provider.GetService(serviceType);
    }

    public static object? GetService(Type serviceType, IServiceProvider? provider)
    {
        return (provider ?? Current).GetService(serviceType);
    }
}
