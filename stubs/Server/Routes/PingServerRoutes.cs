namespace SylaLor.Server.Routes;

/// <summary>
/// IPingServerService: the server's clock.
/// </summary>
public static class PingServerRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/ping/timeserver", () => Api.Ok(DateTime.Now));
    }
}
