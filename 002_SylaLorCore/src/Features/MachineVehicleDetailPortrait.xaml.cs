/*
 * MAUI ContentView whose content is declared in its paired XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class MachineVehicleDetailPortrait : ContentView
    {
        public MachineVehicleDetailPortrait()
        {
            // Builds the XAML-declared controls; without it the view stays empty.
            InitializeComponent();
        }
    }
}
