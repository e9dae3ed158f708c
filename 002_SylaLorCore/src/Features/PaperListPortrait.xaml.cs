/*
 * Code-behind for a content view whose constructor just builds its XAML-declared layout.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features
{
    public partial class PaperListPortrait : ContentView
    {
        public PaperListPortrait()
        {
            InitializeComponent();
        }
    }
}
