/*
 * Settings for the shared HTTP client: base URL, token source, a 10-second default timeout and
 * per-name URLs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Rest;

public class RestServiceOptions
{
    public string BaseUrl { get; set; }

    public Func<Task<string>> TokenFactory { get; set; }

    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(10);

    readonly Dictionary<string, string> _urls = new Dictionary<string, string>();

    public void SetUrl(string name, string url)
    {
        _urls[name] = url;
    }

    /// <summary>
    /// A name that was never set falls back to BaseUrl. Setting the same name again overwrites the
    /// earlier URL.
    /// </summary>
    public string GetUrl(string name)
    {
        return _urls.TryGetValue(name, out var url) ? url : BaseUrl;
    }
}
