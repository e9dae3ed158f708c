/*
 * Code-behind for a MAUI content view whose layout is built from XAML.
 */
namespace SylaLor.Core.Features
{
    public partial class RouteListPortrait : Microsoft.Maui.Controls.ContentView
    {
        public RouteListPortrait()
        {
            InitializeComponent();
        }
    }
}
