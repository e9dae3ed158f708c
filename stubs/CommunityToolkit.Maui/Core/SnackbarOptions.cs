// Stand-in for CommunityToolkit.Maui's SnackbarOptions (the real library is not available here).
namespace CommunityToolkit.Maui.Core;

public class SnackbarOptions
{
    public Color BackgroundColor { get; set; }

    public Color TextColor { get; set; }

    public CornerRadius CornerRadius { get; set; }

    public Microsoft.Maui.Font Font { get; set; }
}
