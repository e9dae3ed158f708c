/*
 * Sets up a battery saver popup shown as an overlay, titled with a localized notification label,
 * whose bindings come from a view model built from resolved settings and shared view model
 * services.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;

namespace PelleNix.Core.Views;

public partial class BatterySaverPage : BasePopup
{
    public BatterySaverPage()
    {
        InitializeComponent();
        PopupMode = PopupMode.Overlay;
		this.SetBinding(BasePopup.PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue(nameof(TextConstants.COMMON_LABEL_NOTIFICATION)));
        var service = ServiceHelpers.GetService<ISettingService>();
		var viewModelBaseService = ServiceHelpers.GetService<ViewModelBaseServices>();
		BindingContext = new BatterySaverViewModel(viewModelBaseService, service);
    }
    /// <summary>
    /// Both orientation overrides are empty, so the popup keeps the same layout in landscape and
    /// portrait.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
    }
    protected override void SetupPortraitLayout()
    {
    }
}
