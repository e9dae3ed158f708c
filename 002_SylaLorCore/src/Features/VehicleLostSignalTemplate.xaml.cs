/*
 * MAUI content view code-behind; its layout comes from the paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features {
    public partial class VehicleLostSignalTemplate : ContentView {
        public VehicleLostSignalTemplate() {
            // Builds the XAML-defined child elements; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
