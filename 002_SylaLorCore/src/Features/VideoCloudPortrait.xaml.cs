/*
 * MAUI XAML code-behind whose constructor builds the declared view.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class VideoCloudPortrait
{
    public VideoCloudPortrait()
    {
        // Creates the controls defined in the matching XAML markup.
        InitializeComponent();
    }
}
