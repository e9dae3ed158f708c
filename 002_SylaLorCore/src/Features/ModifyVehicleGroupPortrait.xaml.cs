/*
 * Code-behind for a MAUI content view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features {
    public partial class ModifyVehicleGroupPortrait : ContentView {
        public ModifyVehicleGroupPortrait() {
            // Builds the XAML-defined children; without it the view is empty.
            InitializeComponent();
        }
    }
}
