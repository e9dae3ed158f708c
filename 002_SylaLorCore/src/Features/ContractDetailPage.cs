/*
 * Shows the contract detail screen: a page bound to ContractDetailViewModel that opens by
 * navigation under a navigation bar, takes a localized title and uses ContractDetailPortrait as
 * its portrait content.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class ContractDetailPage : ViewBase<ContractDetailViewModel>
    {
        public ContractDetailPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CONTRACT_LABEL_DETAIL_TITLE"));
        }
        protected override void SetupPortraitLayout()
        {
            PageContent = new ContractDetailPortrait();
        }
    }
}
