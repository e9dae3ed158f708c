using System.Reflection;

namespace SylaLor.Server;

/// <summary>
/// Builds the stand-in server: the REST routes of every Routes/* group, the session check and the
/// hubs, all sharing one Store.
/// </summary>
public static class TrackingServer
{
    public static WebApplication Create(int port)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSingleton(new Store(DateTime.Now));
        builder.Services.AddSignalR();
        builder.Services.AddHostedService<VehicleSimulator>();

        var app = builder.Build();
        var store = app.Services.GetRequiredService<Store>();
        app.Use(async (context, next) =>
        {
            if (Api.NeedsSession(context.Request.Path) && Api.Session(context, store) is null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await next();
        });
        app.MapHub<CenterHub>("/centerHub");
        app.MapHub<VehicleOnlineHub>("/vehicleOnlineHub");

        // Each route group is a static class in Routes/ with Map(WebApplication, Store).
        foreach (var group in typeof(TrackingServer).Assembly.GetTypes().Where(t => t.Namespace == "SylaLor.Server.Routes"))
        {
            group.GetMethod("Map", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, [app, store]);
        }
        return app;
    }
}
