/*
 * Shows the vehicle hide history as a modal page whose title is bound to the localized
 * HIDEVEHICLE_TITLE_HISTORY value, with one portrait content view used in both orientations.
 */
using PelleNix.Localization;
using SylaLor.Core.Features;
using Microsoft.Maui.Controls.Shapes;


namespace SylaLor.Core.Features
{
    public class VehicleHideHistoryPage : ViewBase<VehicleHideHistoryViewModel>
    {
        public VehicleHideHistoryPage()
        {
            PageMode = PageMode.Modal;
            SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("HIDEVEHICLE_TITLE_HISTORY"));
        }
        /// <summary>
        /// Landscape builds the same portrait view, so the layout does not change on rotation.
        /// </summary>
        protected override void SetupLandscapeLayout()
        {
            PageContent = new VehicleHideHistoryPortrait();
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new VehicleHideHistoryPortrait();
        }
    }
}
