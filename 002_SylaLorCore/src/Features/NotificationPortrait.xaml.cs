/*
 * Code-behind for a XAML content view whose constructor only builds its markup-defined layout.
 */
using PelleNix.Core;
using SylaLor.Core.Converters;

namespace SylaLor.Core.Features;

public partial class NotificationPortrait : ContentView
{
    public NotificationPortrait()
    {
        InitializeComponent();
    }
}
