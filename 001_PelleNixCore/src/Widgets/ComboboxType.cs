using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using System;

namespace PelleNix.Core.Widgets
{
    /// <summary>
    /// Combobox selection kinds with explicit values; None, which is 0, is the default.
    /// </summary>
    public enum ComboboxType
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        Text = 3
    }
}
