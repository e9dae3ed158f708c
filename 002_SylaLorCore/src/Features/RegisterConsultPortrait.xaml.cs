/*
 * Code-behind for a MAUI content view; this part of the class only builds the XAML-defined layout
 * when constructed.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Converters;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

// CLASS: Views > RegisterConsultPortrait

namespace SylaLor.Core.Features
{
    public partial class RegisterConsultPortrait : ContentView
    {
        public RegisterConsultPortrait()
        {
            // Loads the paired XAML; named elements stay unset until this call runs.
            InitializeComponent();
        }
    }
}
