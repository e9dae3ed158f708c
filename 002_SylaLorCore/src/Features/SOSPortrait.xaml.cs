/*
 * Code-behind for the SOS portrait view, whose constructor only loads the markup-defined content.
 */
using PelleNix.Core.Styles;
using PelleNix.Core;
using PelleNix.Localization;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class SOSPortrait
{
	public SOSPortrait()
	{
		// Creates the elements declared in markup.
		InitializeComponent();
	}
}
