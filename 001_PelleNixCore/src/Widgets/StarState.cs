using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using System;

namespace PelleNix.Core.Widgets;

    /// <summary>
    /// Star rating states; Empty is 0, so it is the default.
    /// </summary>
    public enum StarState
    {
        Empty,
        Half,
        Full
    }
