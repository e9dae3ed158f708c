/*
 * A MAUI content view whose constructor loads its layout from XAML through InitializeComponent.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class SelectLandmarkLocationPortrait : ContentView
    {
        public SelectLandmarkLocationPortrait()
        {
            InitializeComponent();
        }
    }
}
