// Stand-in for CommunityToolkit.Maui's IFileSaver (the real library is not available here).
namespace CommunityToolkit.Maui.Storage;

public interface IFileSaver
{
    Task<FileSaverResult> SaveAsync(string fileName, Stream stream, CancellationToken cancellationToken = default);
}
