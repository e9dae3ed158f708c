/*
 * Code-behind for a content view whose layout is declared entirely in its XAML markup.
 */
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Widgets;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using SylaLor.Core.Constants;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features
{
    public partial class HomePortrait : ContentView
    {
        /// <summary>
        /// Builds the markup-declared elements, so it must run before any of them is used.
        /// </summary>
        public HomePortrait() => InitializeComponent();
    }
}
