/*
 * Modal SOS page with a navigation bar and a localized title. It is typed to SOSViewModel and
 * shows an SOSPortrait view in portrait layout.
 */
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Features;

public class SOSPage : ViewBase<SOSViewModel>
{
    public SOSPage()
	{
		ContentDisplayMode = ContentDisplayMode.NavigationBar;
		PageMode = PageMode.Modal;
		// Bound through the localization manager rather than set as a fixed string.
		SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("WIDGETS_LABEL_SELECTVEHICLE"));
    }

    protected override void SetupPortraitLayout()
    {
		// Each portrait setup creates a new view.
		PageContent = new SOSPortrait();
    }
}
