/*
 * A modal page with a navigation bar that shows AlertTypePortrait, bound to AlertTypeViewModel
 * through ViewBase.
 */
using ValmeRo.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Alert settings, first step: the alert types to receive.
    /// </summary>
    public class AlertConfigPage : ViewBase<AlertTypeViewModel>
    {
        public AlertConfigPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            // Bound rather than set, so the title follows the current localization.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERTCONFIG_LABEL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new AlertTypePortrait();
        }
    }
}
