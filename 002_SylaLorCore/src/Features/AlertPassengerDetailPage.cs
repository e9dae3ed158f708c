/*
 * Shows the passenger alert detail screen as a navigate-mode page with a localized title and
 * AlertPassengerDetailPortrait as its portrait content.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class AlertPassengerDetailPage : ViewBase<AlertPassengerDetailViewModel>
    {
        public AlertPassengerDetailPage()
        {
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERT_LABEL_DETAIL_TITLE"));
            PageMode = PageMode.Navigate;
        }

        protected override void SetupPortraitLayout() => PageContent = new AlertPassengerDetailPortrait();
    }
}
