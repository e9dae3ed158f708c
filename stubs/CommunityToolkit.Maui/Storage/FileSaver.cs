// Stand-in for CommunityToolkit.Maui's FileSaver (the real library is not available here).
namespace CommunityToolkit.Maui.Storage;

/// <summary>
/// Saves into the app's data folder (the temp folder where the platform gives none) instead of
/// asking the user for a place.
/// </summary>
public class FileSaver : IFileSaver
{
    public static IFileSaver Default { get; } = new FileSaver();

    public async Task<FileSaverResult> SaveAsync(string fileName, Stream stream, CancellationToken cancellationToken = default)
    {
        try
        {
            var path = Path.Combine(GetFolder(), fileName);
            await using var file = File.Create(path);
            await stream.CopyToAsync(file, cancellationToken);
            return new FileSaverResult(path, null);
        }
        catch (Exception ex)
        {
            return new FileSaverResult(null, ex);
        }
    }

    static string GetFolder()
    {
        try
        {
            return FileSystem.AppDataDirectory;
        }
        catch (NotImplementedInReferenceAssemblyException)
        {
            return Path.GetTempPath();
        }
    }
}
