namespace PelleNix.Entities.Constant;

/// <summary>
/// App-wide values shared by the framework and the app.
/// </summary>
public static class StaticSettings
{
    /// <summary>
    /// The server's clock, kept ticking by the app once it has been read from the server.
    /// </summary>
    public static DateTime TimeServer { get; set; }

    /// <summary>
    /// When the app last went to the background.
    /// </summary>
    public static DateTime TimeSleep { get; set; }

    /// <summary>
    /// True while the server has not refused the session: RestServiceFactory clears it when a call
    /// is answered 401 and sets it again when a call is accepted.
    /// </summary>
    public static bool IsUnauthorized { get; set; } = true;
}
