/*
 * Code-behind for a content view whose layout is declared in its paired XAML markup.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using PelleNix.Core.MarkupExtensions;

namespace SylaLor.Core.Features
{
    public partial class ActivitySummariesDetailPortrait : ContentView
    {
        /// <summary>
        /// [constructor]
        /// </summary>
        public ActivitySummariesDetailPortrait()
        {
            // Builds the markup's elements, so no named element is set before this call.
            InitializeComponent();
        }
    }
}
