using System.Net;
using System.Net.Sockets;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Server;

/// <summary>
/// Starts the ShopServer stand-in on a free loopback port and joins the app's REST clients and
/// business services to it the way MauiAppBuilderExtensions does (AddHttpClientApi with a token
/// source, AddBusinessService, the SQLite data service).
/// </summary>
public sealed class ShopServerFixture : IDisposable
{
    private readonly WebApplication _server;
    private readonly ServiceProvider _services;
    private readonly string _directory = Directory.CreateTempSubdirectory("shopserver").FullName;

    public ShopServerFixture()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _server = ShopServerHost.Start($"http://127.0.0.1:{port}");
        Store = _server.Services.GetRequiredService<ShopStore>();

        var services = new ServiceCollection();
        services.AddHttpClientApi($"http://127.0.0.1:{port}/", () => Task.FromResult(Token));
        services.AddBusinessService(options => options.CacheDirectory = _directory);
        services.Configure<DataContextOptions>(options => options.Database = Path.Combine(_directory, "local.db"));
        services.AddSingleton<DataContext>();
        services.AddSingleton<ILocalDataService, LocalDataService>();
        services.AddSingleton<ITrackingService, NoTracking>();
        _services = services.BuildServiceProvider();
    }

    /// <summary>The server's store, read the way a person reads the codes the server prints.</summary>
    public ShopStore Store { get; }

    /// <summary>The access token the REST clients send.</summary>
    public string Token { get; set; } = "";

    public T Get<T>() => _services.GetRequiredService<T>();

    public async Task<TokenResultDto> LoginAsync(string username = "tianhe", string password = "Shop@123")
    {
        var result = await Get<IAccountService>().GrantTokenAsync("password", new TokenRequestDto { Username = username, Password = password });
        Token = result.AccessToken;
        return result;
    }

    public void Dispose()
    {
        _services.Dispose();
        _server.StopAsync().GetAwaiter().GetResult();
        _server.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }

    private sealed class NoTracking : ITrackingService
    {
        public void Track(Exception exception, Dictionary<string, string> properties = null) { }

        public void Track(string name, Dictionary<string, object> properties = null) { }
    }
}
