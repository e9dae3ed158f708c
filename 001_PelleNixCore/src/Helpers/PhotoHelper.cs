using PelleNix.Core.Widgets;
using PelleNix.Entities.Response;
using Mopups.Services;

namespace PelleNix.Core.Helpers;

/// <summary>
/// Picks, shows, encodes and saves photos and videos.
/// </summary>
public static class PhotoHelper
{
    /// <summary>
    /// Opens the photo browser on the photo at index.
    /// </summary>
    public static async Task ViewPhotoAsync(List<string> urls, int index = 0)
    {
        var photos = urls.Select(url => new PhotoBrowserPhoto { URL = url }).ToList();
        await MopupService.Instance.PushAsync(new PhotoBrowserPopup(photos, index));
    }

    /// <summary>
    /// Lets the user pick a photo and returns its local path, or null when the pick is cancelled.
    /// </summary>
    public static async Task<string> SelectPhotoAsync(string title = "")
    {
        var result = await MediaPicker.Default.PickPhotoAsync(new MediaPickerOptions { Title = title });
        return result?.FullPath;
    }

    /// <summary>
    /// The file's content as base64. Files larger than maxBytes are refused with an empty text.
    /// </summary>
    public static string ResizeImageToBase64(string path, long maxBytes)
    {
        var info = new FileInfo(path);
        return info.Exists && info.Length <= maxBytes ? GetBase64StringForImage(path) : string.Empty;
    }

    public static string GetBase64StringForImage(string path)
    {
        return Convert.ToBase64String(File.ReadAllBytes(path));
    }

    public static bool IsValidURL(string url)
    {
        return Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }

    public static Task SaveImageAsync(string localPath, string fileName) => SaveToAlbumAsync(localPath, fileName, "Pictures");

    public static Task SaveVideoAsync(string localPath, string fileName) => SaveToAlbumAsync(localPath, fileName, "Movies");

    /// <summary>
    /// Copies the file into the app's album folder of that kind.
    /// </summary>
    private static async Task SaveToAlbumAsync(string localPath, string fileName, string album)
    {
        var folder = Path.Combine(FileSystem.AppDataDirectory, album);
        Directory.CreateDirectory(folder);
        await using var source = File.OpenRead(localPath);
        await using var target = File.Create(Path.Combine(folder, fileName));
        await source.CopyToAsync(target);
    }
}
