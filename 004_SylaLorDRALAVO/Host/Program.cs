// Starts the app the way Android does on a phone (MainApplication.CreateMauiApp, then the first
// window), with the platform's parts plugged in by HostPlatform, prints the page shown, and keeps
// running until its standard input closes. SYLALOR_API_URL points it at the tracking server.
using SylaLor.Host;

var app = AppHost.Start();
Console.WriteLine($"Showing {HostUiThread.Invoke(() => AppHost.ShownPage(app))?.GetType().Name}");
while (Console.In.ReadLine() is not null)
{
}
