/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using PelleNix.Core.Styles;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace PelleNix.Core.Resources.Styles;

public partial class Styles : ResourceDictionary
{
    public Styles()
    {
        // Without this call the dictionary stays empty.
        InitializeComponent();
    }
}
