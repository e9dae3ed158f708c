namespace PelleNix.Service;

public interface IDownloadFileService
{
    /// <summary>
    /// Downloads the file at url into the app's cache under fileName, reporting progress from 0 to
    /// 100 (per cent), and returns the local path.
    /// </summary>
    Task<string> DownloadFileAsync(string url, string fileName, IProgress<double> progress, CancellationToken token);
}
