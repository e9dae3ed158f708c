/*
 * A MAUI ContentView whose constructor builds its layout from the paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class ModifyCameraChannelCategoryPortrait : ContentView
{
    public ModifyCameraChannelCategoryPortrait()
    {
        InitializeComponent();
    }
}
