/*
 * Code-behind view whose only work is building its declared content when constructed.
 */
namespace SylaLor.Core.Features;

public partial class SelectCameraChannelCategoryPortrait : ContentView
{
    public SelectCameraChannelCategoryPortrait()
    {
        InitializeComponent();
    }
}
