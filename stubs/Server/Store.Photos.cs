namespace SylaLor.Server;

/// <summary>
/// Photos the app sends with tickets, reviews, expenses, drivers and deliveries: kept among the
/// uploads (served under /uploads/) and answered as addresses on this server.
/// </summary>
public partial class Store
{
    /// <summary>
    /// The upload name of a photo the app sent: a PNG or JPEG in base64 (a "data:" prefix allowed)
    /// becomes a new upload, the address of an earlier upload names that one, anything else is null.
    /// </summary>
    public string KeepPhoto(string photo)
    {
        if (string.IsNullOrWhiteSpace(photo)) return null;
        const string folder = "/uploads/";
        if (photo.StartsWith("http", StringComparison.OrdinalIgnoreCase))
        {
            var at = photo.IndexOf(folder, StringComparison.OrdinalIgnoreCase);
            return at >= 0 && Uploads.ContainsKey(photo[(at + folder.Length)..]) ? photo[(at + folder.Length)..] : null;
        }
        var text = photo[(photo.IndexOf(',') + 1)..].Trim();
        var bytes = new byte[text.Length];
        if (!Convert.TryFromBase64String(text, bytes, out var length) || length < 4) return null;
        var png = bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
        if (!png && !(bytes[0] == 0xFF && bytes[1] == 0xD8)) return null;
        var name = $"{Guid.NewGuid():N}.{(png ? "png" : "jpg")}";
        Uploads[name] = new UploadedFile(bytes[..length], png ? "image/png" : "image/jpeg");
        return name;
    }

    public static string PhotoUrl(HttpRequest request, string name) => name is null ? null : $"{request.Scheme}://{request.Host}/uploads/{name}";

    /// <summary>
    /// A seeded photo: a small grey PNG kept under the given name.
    /// </summary>
    private string SamplePhoto(string name)
    {
        Uploads[name] = new UploadedFile(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGPYCwAAvwC+p6qWKwAAAABJRU5ErkJggg=="), "image/png");
        return name;
    }
}
