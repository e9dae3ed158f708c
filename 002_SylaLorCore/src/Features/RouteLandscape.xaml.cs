/*
 * A MAUI content view whose layout is defined in paired XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class RouteLandscape : ContentView
    {
        public RouteLandscape()
        {
            // Builds the XAML-declared controls; without it the view stays empty.
            InitializeComponent();
        }
    }
}
