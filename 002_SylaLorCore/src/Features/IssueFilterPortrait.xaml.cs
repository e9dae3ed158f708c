/*
 * Code-behind for a XAML content view whose constructor loads the layout defined in its markup.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Features
{
    public partial class IssueFilterPortrait : ContentView
    {
        public IssueFilterPortrait()
        {
            // Without this call the view's XAML-declared controls are never created.
            InitializeComponent();
        }
    }
}
