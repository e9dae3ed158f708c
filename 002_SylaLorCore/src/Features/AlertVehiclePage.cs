/*
 * Shows the vehicle step of the alert settings in navigate mode under a navigation bar, with the
 * same title key as the time step and the vehicle portrait view as content.
 */
using ValmeRo.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Alert settings, second step: the vehicles whose alerts are received.
    /// </summary>
    public class AlertVehiclePage : ViewBase<AlertVehicleViewModel>
    {
        public AlertVehiclePage()
        {
            PageMode = PageMode.Navigate;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            // The title is bound rather than set, so it can follow a change of language.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERTCONFIG_LABEL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new AlertVehiclePortrait();
        }
    }
}
