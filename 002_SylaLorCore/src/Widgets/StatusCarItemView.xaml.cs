/*
 * Code-behind for a content view whose layout is defined entirely in its XAML markup.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Widgets
{
    public partial class StatusCarItemView : ContentView
    {
        public StatusCarItemView()
        {
            // Builds the XAML-declared children; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
