/*
 * Defines a MAUI content view whose layout comes from XAML compiled at build time.
 */
namespace SylaLor.Core.Features
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class CabSignView : global::Microsoft.Maui.Controls.ContentView
    {
        public CabSignView()
        {
            // Builds the view's content from that XAML.
            InitializeComponent();
        }
    }
}
