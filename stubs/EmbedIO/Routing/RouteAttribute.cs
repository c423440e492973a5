// Stand-in for EmbedIO's RouteAttribute: binds a controller method to a verb and a route template
// such as "/request" or "/{type}".
namespace EmbedIO.Routing;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class RouteAttribute : Attribute
{
    public RouteAttribute(HttpVerbs verb, string route)
    {
        Verb = verb;
        Route = route;
    }

    public HttpVerbs Verb { get; }

    public string Route { get; }
}
