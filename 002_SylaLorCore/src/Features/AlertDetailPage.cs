/*
 * Shows an alert's details as a page with a localized title, picking modal or navigation
 * presentation from a parameter passed in by the caller.
 */
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public class AlertDetailPage : ViewBase<AlertDetailViewModel>
    {
        public AlertDetailPage()
        {
            this.SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERT_LABEL_DETAIL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            // Portrait content is built only when the "IsFromMainPage" entry is present and read
            // as a bool; without it, neither PageMode nor PageContent is set here.
            if (ViewModelParameters.ContainsKey("IsFromMainPage")
                && ViewModelParameters.TryGetValue("IsFromMainPage", out bool isFromMainPage))
            {
                if (isFromMainPage)
                {
                    PageMode = PageMode.Modal;
                }
                else
                {
                    PageMode = PageMode.Navigate;
                }
                PageContent = new AlertDetailPortrait();
            }
        }
    }
}
