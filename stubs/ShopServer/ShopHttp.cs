// Stand-in for the shop's REST backend: request plumbing. Bodies are read and written with
// Newtonsoft (the DTOs carry [JsonProperty]); query objects are bound from their C# property
// names as Refit sends them; errors become {"Error":{"Code","Message","Details"}} with status 400.
using System.Collections;
using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace LanvoBex.ShopServer;

public class Ctx
{
    private readonly ShopStore _store;
    private UserRecord _user;

    public Ctx(HttpContext http, ShopStore store, string body)
    {
        Http = http;
        _store = store;
        BodyText = body;
    }

    public HttpContext Http { get; }

    public string BodyText { get; }

    public IFormCollection Form { get; set; }

    /// <summary>The signed-in user; 401 when the request carries no valid token.</summary>
    public UserRecord User => _user ??= FindUser() ?? throw new UnauthorizedAccessException();

    public CustomerRecord Customer => _store.Customer(User.CustomerId);

    public UserRecord FindUser()
    {
        var header = Http.Request.Headers.Authorization.ToString();
        var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
        var id = _store.Tokens.Validate(token);
        return id == null ? null : _store.Users.FirstOrDefault(t => t.Id == id && t.DeregisterTime == null);
    }

    public T Body<T>() =>
        (string.IsNullOrWhiteSpace(BodyText) ? default : JsonConvert.DeserializeObject<T>(BodyText))
        ?? throw new ShopException("EmptyBody", "请求数据为空");

    public string Q(string key) => Http.Request.Query.TryGetValue(key, out var v) ? v.ToString() : null;

    public long Route(string key) =>
        long.TryParse(Http.Request.RouteValues[key]?.ToString(), out var v) ? v : throw new ShopException("BadRoute", $"无效的 {key}");

    public string RouteText(string key) => Http.Request.RouteValues[key]?.ToString();

    /// <summary>Builds T from the query string: keys are the property names, lists come comma-joined or repeated.</summary>
    public T Query<T>(T result = default)
    {
        result ??= Activator.CreateInstance<T>();
        var query = Http.Request.Query;
        foreach (var prop in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
        {
            if (!query.TryGetValue(prop.Name, out var values))
            {
                continue;
            }
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            if (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type))
            {
                var itemType = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (var part in values.SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries)))
                {
                    list.Add(Convert(part.Trim(), itemType));
                }
                prop.SetValue(result, list);
            }
            else if (values.ToString() is { Length: > 0 } text)
            {
                prop.SetValue(result, Convert(text, type));
            }
        }
        return result;
    }

    private static object Convert(string text, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, text, true);
        }
        if (type == typeof(DateTime))
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
        return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}

public static class ShopHttp
{
    public static void On(this WebApplication app, string verb, string route, Func<Ctx, object> handler)
    {
        var store = app.Services.GetRequiredService<ShopStore>();
        app.MapMethods(route, new[] { verb }, async (HttpContext http) =>
        {
            var form = http.Request.HasFormContentType ? await http.Request.ReadFormAsync() : null;
            var body = form == null ? await new StreamReader(http.Request.Body).ReadToEndAsync() : null;
            var ctx = new Ctx(http, store, body) { Form = form };
            object result;
            try
            {
                lock (store)
                {
                    result = handler(ctx);
                }
            }
            catch (ShopException e)
            {
                return Json(new { Error = new { e.Code, e.Message, Details = (string)null } }, 400);
            }
            catch (Exception e) when (e is JsonException or FormatException or InvalidCastException or ArgumentException)
            {
                return Json(new { Error = new { Code = "BadRequest", Message = "请求参数格式错误", Details = e.Message } }, 400);
            }
            catch (UnauthorizedAccessException)
            {
                return Json(new { Error = new { Code = "Unauthorized", Message = "未登录或登录已失效", Details = (string)null } }, 401);
            }
            return result as IResult ?? Json(result, 200);
        });
    }

    public static IResult Json(object value, int status) =>
        Results.Content(JsonConvert.SerializeObject(value), "application/json; charset=utf-8", null, status);

    public static List<T> Page<T>(this IEnumerable<T> items, int pageNum, int pageSize)
    {
        pageNum = Math.Max(pageNum, 1);
        pageSize = pageSize <= 0 ? 10 : pageSize;
        return items.Skip((int)Math.Min((long)(pageNum - 1) * pageSize, int.MaxValue)).Take(pageSize).ToList();
    }
}
