/*
 * Code-behind for a MAUI content view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;
namespace SylaLor.Core.Features {
    public partial class ChangeForgotPasswordPortrait : ContentView {
        public ChangeForgotPasswordPortrait() {
            // Without this call the XAML-declared children are never created.
            this.InitializeComponent();
        }
    }
}
