/*
 * Streams a URL into a file in the app cache directory, reporting percentage progress and
 * returning the file path.
 */
namespace PelleNix.Service;

public class DownloadFileService : IDownloadFileService
{
    private static readonly HttpClient Client = new();

    public async Task<string> DownloadFileAsync(string url, string fileName, IProgress<double> progress, CancellationToken token)
    {
        // ResponseHeadersRead lets copying start before the body is buffered. A non-success status
        // throws before any file is created.
        using var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token);
        response.EnsureSuccessStatusCode();
        var total = response.Content.Headers.ContentLength;
        var path = Path.Combine(FileSystem.CacheDirectory, fileName);

        await using var source = await response.Content.ReadAsStreamAsync(token);
        // File.Create replaces any earlier file with the same name.
        await using var target = File.Create(path);
        var buffer = new byte[81920];
        long received = 0;
        int read;
        while ((read = await source.ReadAsync(buffer, token)) > 0)
        {
            await target.WriteAsync(buffer.AsMemory(0, read), token);
            received += read;
            // When the length is unknown, only the final 100 is reported. For example, 81920
            // received of 204800 reports 40.
            if (total > 0) progress?.Report(100d * received / total.Value);
        }
        progress?.Report(100);
        return path;
    }
}
