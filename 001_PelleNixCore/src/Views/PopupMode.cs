using System.ComponentModel.Design;
using PelleNix.Core.Interfaces;

namespace PelleNix.Core.Views;

    /// <summary>
    /// Popup display modes; FullScreen is 0, so it is the default value.
    /// </summary>
    public enum PopupMode
    {
        FullScreen,
        Overlay,
        Action,
        Compact,
        Content,
        Medium,
        QuickPop
    }
