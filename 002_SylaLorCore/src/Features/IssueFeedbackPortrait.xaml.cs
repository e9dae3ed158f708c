/*
 * Code-behind for a MAUI view whose layout is defined in XAML.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class IssueFeedbackPortrait : ContentView
    {
        public IssueFeedbackPortrait()
        {
            // Builds the XAML layout; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
