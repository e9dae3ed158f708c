/*
 * Report page that shows a localized title and uses QCVN31SpeedReportPortrait as its portrait
 * content.
 */
namespace SylaLor.Core.Features;

using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

public class QCVN31SpeedReportPage : ViewBaseReport<QCVN31SpeedReportViewModel>
{
    public QCVN31SpeedReportPage()
    {
        // The title is bound to the localization manager's value rather than assigned once.
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue(nameof(TranslateKeys.QCVN31SPEED_LABEL_TITLE)));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new QCVN31SpeedReportPortrait();
    }
}
