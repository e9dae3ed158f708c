/*
 * Shows the vehicle hide filter as a modal page whose title is bound to the localized
 * SUPPORT_TITLE_FILTER value, with one portrait content view used in both orientations.
 */
using PelleNix.Localization;
using SylaLor.Core.Features;
using Microsoft.Maui.Controls.Shapes;


namespace SylaLor.Core.Features
{
    public class VehicleHideFilterPage : ViewBase<VehicleHideFilterViewModel>
    {
        public VehicleHideFilterPage()
        {
            PageMode = PageMode.Modal;
            SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_TITLE_FILTER"));
        }
        /// <summary>
        /// Landscape builds the same portrait view, so the layout does not change on rotation.
        /// </summary>
        protected override void SetupLandscapeLayout()
        {
            PageContent = new VehicleHideFilterPortrait();
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new VehicleHideFilterPortrait();
        }
    }
}
