// Stand-in for CommunityToolkit.Maui's ISnackbar (the real library is not available here).
namespace CommunityToolkit.Maui.Core;

public interface ISnackbar
{
    Task Show(CancellationToken token = default);
}
