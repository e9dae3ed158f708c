/*
 * Shows the contract list screen: a modal page bound to ContractViewModel with a navigation bar, a
 * localized title and ContractPortrait as its portrait content.
 */
using PelleNix.Core.ViewModels;
using Microsoft.Maui.Controls;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class ContractPage : ViewBase<ContractViewModel>
    {
        public ContractPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CONTRACT_LABEL_TITLE"));
        }
        protected override void SetupPortraitLayout()
        {
            PageContent = new ContractPortrait();
        }
    }
}
