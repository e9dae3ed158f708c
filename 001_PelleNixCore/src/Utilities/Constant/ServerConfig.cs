namespace PelleNix.Utilities.Constant;

/// <summary>
/// The server addresses the app talks to. The app sets them at start; SYLALOR_API_URL, where set,
/// points all of them at another server.
/// </summary>
public static class ServerConfig
{
    private static string apiEndpoint;
    private static string apiEndpointBackup;
    private static string serverCenterHubIP;

    public static string ApiEndpoint { get => Override ?? apiEndpoint; set => apiEndpoint = value; }

    public static string ApiEndpointBackup { get => Override ?? apiEndpointBackup; set => apiEndpointBackup = value; }

    public static string ServerCenterHubIP { get => Override ?? serverCenterHubIP; set => serverCenterHubIP = value; }

    private static string Override => Environment.GetEnvironmentVariable("SYLALOR_API_URL") is { Length: > 0 } url ? url : null;
}
