// Stand-in for the tracking server that the app talks to. The real server commands trackers and
// cameras and is not rebuilt here: this one answers the app's REST routes (ResponseBase<T> JSON)
// and its two SignalR hubs from a small in-memory data set seeded at start, computing every answer
// from the request and that data. It listens on 127.0.0.1, on the port given as the first argument
// or in SYLALOR_SERVER_PORT (default 5080).
using SylaLor.Server;

var port = args.Length > 0 ? int.Parse(args[0]) : int.TryParse(Environment.GetEnvironmentVariable("SYLALOR_SERVER_PORT"), out var p) ? p : 5080;
var app = TrackingServer.Create(port);
Console.WriteLine($"Tracking server stand-in listening on http://127.0.0.1:{port}");
app.Run();
