// Stand-in for CommunityToolkit.Maui's FileSaverResult (the real library is not available here).
namespace CommunityToolkit.Maui.Storage;

public record FileSaverResult(string FilePath, Exception Exception)
{
    public bool IsSuccessful => Exception is null;
}
