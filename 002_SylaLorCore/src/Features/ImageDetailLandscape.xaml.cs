/*
 * Landscape image detail view whose layout is defined in its XAML markup.
 */
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class ImageDetailLandscape : ContentView
{
    public ImageDetailLandscape()
    {
        InitializeComponent();
    }
}
