// Stand-in for EmbedIO's Web API module and controller base: routes a request under the module's
// base route to the controller method whose [Route] matches, binds route parameters to the
// method's arguments by name, and serializes a returned value with the module's serializer.
using System.Globalization;
using System.Reflection;
using EmbedIO.Routing;

namespace EmbedIO.WebApi;

/// <summary>
/// Records each public instance method with a [Route] attribute, together with a factory for its
/// controller. A request under the base route is tried against these in registration order. On a
/// match, a new controller gets the context, template values bind to parameters by name, and a
/// returned value or a Task result is serialized. Templates match only whole literal or "{name}"
/// segments, and a request that matches nothing falls through to the next module.
/// </summary>
public abstract class WebApiController
{
    public IHttpContext HttpContext { get; internal set; }
}

public class WebApiModule
{
    readonly string _baseRoute;
    readonly ResponseSerializerCallback _serializer;
    readonly List<(Func<WebApiController> Create, MethodInfo Method, RouteAttribute Route)> _routes = new();

    internal WebApiModule(string baseRoute, ResponseSerializerCallback serializer)
    {
        _baseRoute = baseRoute.TrimEnd('/');
        _serializer = serializer;
    }

    public WebApiModule WithController<TController>()
        where TController : WebApiController, new()
    {
        foreach (var method in typeof(TController).GetMethods(BindingFlags.Instance | BindingFlags.Public))
        {
            foreach (var route in method.GetCustomAttributes<RouteAttribute>())
                _routes.Add((() => new TController(), method, route));
        }
        return this;
    }

    internal async Task<bool> HandleAsync(HttpContext context, string path)
    {
        if (!path.StartsWith(_baseRoute + "/", StringComparison.OrdinalIgnoreCase))
            return false;

        var subPath = path.Substring(_baseRoute.Length);
        var verb = context.Listener.Request.HttpMethod;
        foreach (var (create, method, route) in _routes)
        {
            if (!string.Equals(route.Verb.ToString(), verb, StringComparison.OrdinalIgnoreCase)
                || Match(route.Route, subPath) is not { } values)
                continue;

            var controller = create();
            controller.HttpContext = context;
            var args = method.GetParameters()
                .Select(p => values.TryGetValue(p.Name!, out var v) ? Convert.ChangeType(v, p.ParameterType, CultureInfo.InvariantCulture) : p.DefaultValue)
                .ToArray();

            var result = method.Invoke(controller, args);
            if (result is Task task)
            {
                await task;
                var resultProperty = task.GetType().GetProperty("Result");
                if (method.ReturnType.IsGenericType && resultProperty != null)
                    await _serializer(context, resultProperty.GetValue(task));
            }
            else if (method.ReturnType != typeof(void))
            {
                await _serializer(context, result);
            }
            return true;
        }
        return false;
    }

    // Matches "/a/{name}" against "/a/value"; returns the named values, or null.
    static Dictionary<string, string> Match(string template, string path)
    {
        var parts = template.Trim('/').Split('/');
        var segments = path.Trim('/').Split('/');
        if (parts.Length != segments.Length)
            return null;

        var values = new Dictionary<string, string>();
        for (var i = 0; i < parts.Length; i++)
        {
            if (parts[i].StartsWith('{') && parts[i].EndsWith('}'))
                values[parts[i][1..^1]] = Uri.UnescapeDataString(segments[i]);
            else if (!string.Equals(parts[i], segments[i], StringComparison.OrdinalIgnoreCase))
                return null;
        }
        return values;
    }
}
