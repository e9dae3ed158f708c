using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace PelleNix.Core.Widgets;

/// <summary>
/// Drawer states; Closed is 0, so an unset value reads as Closed.
/// </summary>
public enum DrawerStatus
{
    Closed,
    Opened,
    HalfScreen,
    FullScreen
}
