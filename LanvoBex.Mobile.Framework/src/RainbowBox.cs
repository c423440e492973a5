/*
 * Registers Shell routes for each ContentPage subclass in the application's assembly that carries
 * a ShellRoute attribute. Init has to run before the app navigates to any of those routes.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.Mobile.Framework;

public static class RainbowBox
{
    public static void Init(Application application)
    {
        RegisterRoute(application);
    }
        

    private static void RegisterRoute(Application application)
    {
        var assembly = Assembly.GetAssembly(application.GetType());
        // Only the assembly that defines the Application subclass is scanned. Pages in other
        // assemblies are not registered.
        IEnumerable<Type> types = assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(ContentPage)));

        foreach (var type in types)
        {
            var attributes =
                type.GetCustomAttributes(false).OfType<ShellRoute>().ToList();
            // A page without the attribute gets no route at all, not even its class name.
            if (!attributes.Any())
            {
                continue;
            }
            foreach (var attribute in attributes.Where(attribute => attribute.Route != null && attribute.Route.Any()))
            {
                foreach (var route in attribute.Route)
                {
                    Routing.RegisterRoute(route, type);
                }
            }

            // Each attributed page is also registered under its class name. For example, HomePage
            // with routes "home" and "main" ends up with "home", "main" and "HomePage".
            if (!attributes.Any(attr => attr.Route != null && attr.Route.Equals(type.Name)))
            {
                Routing.RegisterRoute(type.Name, type);
            }
        }
    }
}
