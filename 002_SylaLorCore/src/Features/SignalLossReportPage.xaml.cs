/*
 * Hosts the signal-loss report: the constructor binds the page title to a localized string, and
 * the portrait layout hook supplies the report's portrait content view.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features
{
    public class SignalLossReportPage : ViewBaseReport<SignalLossViewModel>
    {
        public SignalLossReportPage()
        {
            SetBinding(ReportBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue(TranslateKeys.SIGNALLOSS_REPORT_TITLE));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SignalLossReportPortrait();
        }
    }
}
