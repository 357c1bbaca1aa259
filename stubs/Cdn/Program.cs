// Stand-in for the game's CDN: serves the files under --webroot, also as the proxy that http_proxy names.
using Microsoft.AspNetCore.Builder;

WebApplication _app = WebApplication.Create(args);
_app.UseStaticFiles(new StaticFileOptions { ServeUnknownFileTypes = true });
_app.Run();
