// Stand-in for the shop's REST backend, which cannot be had: an ASP.NET Core minimal API over the
// in-memory ShopStore, implementing the endpoints the Refit interfaces of LanvoBex.ShopApp.Rest call.
namespace LanvoBex.ShopServer;

public static class ShopServerHost
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>Builds and starts the server on the given URL (for tests running it in-process).</summary>
    public static WebApplication Start(string url)
    {
        var app = Build(new[] { "--urls", url });
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory,
        });
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls(DefaultUrl);
        }
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var seed = Path.Combine(Path.GetDirectoryName(typeof(ShopServerHost).Assembly.Location)!, "seed.json");
        builder.Services.AddSingleton(ShopStore.Load(seed));

        var app = builder.Build();
        app.Lifetime.ApplicationStarted.Register(() =>
            Console.WriteLine($"[ShopServer] listening on {string.Join(", ", app.Urls)}"));
        AccountEndpoints.Map(app);
        BaseDataEndpoints.Map(app);
        ProductEndpoints.Map(app);
        CartEndpoints.Map(app);
        OrderEndpoints.Map(app);
        PromotionEndpoints.Map(app);
        return app;
    }
}
