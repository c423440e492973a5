using System.Security.Claims;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LanvoBex.Mobile.Core;

/// <summary>
/// Reads the payload of a JWT access token (header.payload.signature, base64url). The signature is
/// not checked here; the server checks it. A token that cannot be read gives no claims, subject 0
/// and expiration DateTime.MinValue, so it never counts as valid.
/// </summary>
public static class TokenHelper
{
    /// <summary>
    /// True when the token can be read and its exp lies in the future.
    /// </summary>
    public static bool Validate(string token)
    {
        return GetExpiration(token) > DateTime.UtcNow;
    }

    /// <summary>
    /// The sub claim as a number (the user id).
    /// </summary>
    public static long GetSubject(string token)
    {
        var subject = Resolve(token).FirstOrDefault(t => t.Type == "sub")?.Value;
        return long.TryParse(subject, out var id) ? id : 0;
    }

    /// <summary>
    /// The exp claim (seconds since 1970) as a UTC time.
    /// </summary>
    public static DateTime GetExpiration(string token)
    {
        var exp = Resolve(token).FirstOrDefault(t => t.Type == "exp")?.Value;
        return long.TryParse(exp, out var seconds)
            ? DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime
            : DateTime.MinValue;
    }

    /// <summary>
    /// All claims of the payload; an array claim gives one claim per element.
    /// </summary>
    public static IEnumerable<Claim> Resolve(string token)
    {
        var claims = new List<Claim>();
        var parts = token?.Split('.');
        if (parts == null || parts.Length != 3)
            return claims;

        JObject payload;
        try
        {
            var base64 = parts[1].Replace('-', '+').Replace('_', '/');
            base64 = base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');
            payload = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
        }
        catch (Exception)
        {
            return claims;
        }

        foreach (var property in payload.Properties())
        {
            IEnumerable<JToken> values = property.Value is JArray array ? array : new[] { property.Value };
            foreach (var value in values)
            {
                var text = value.Type == JTokenType.String ? (string)value : value.ToString(Newtonsoft.Json.Formatting.None);
                claims.Add(new Claim(property.Name, text));
            }
        }

        return claims;
    }
}
