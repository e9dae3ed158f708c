/*
 * Shows one signal-loss record in navigate mode: the constructor binds a localized page title and
 * sets the page mode, and the portrait layout hook installs the detail content view.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features
{
    public class SignalLossDetailPage : ViewBase<SignalLossDetailViewModel>
    {
        public SignalLossDetailPage()
        {
            // The title is applied through a binding from the localization manager rather than set
            // once as plain text.
            this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue(TranslateKeys.STOPPARKING_DETAIL_TITLE));
            PageMode = PageMode.Navigate;
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SignalLossDetailPortrait();
        }
    }
}
