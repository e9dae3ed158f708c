/*
 * MAUI ContentView whose layout comes entirely from its paired XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class VehicleDetailStatusView : ContentView
    {
        public VehicleDetailStatusView()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
