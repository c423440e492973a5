// Stand-in for the shop's REST backend, which cannot be had: starts ShopServerHost on the
// address given with --urls (default http://127.0.0.1:5080) and runs until stopped.
using LanvoBex.ShopServer;

ShopServerHost.Build(args).Run();
