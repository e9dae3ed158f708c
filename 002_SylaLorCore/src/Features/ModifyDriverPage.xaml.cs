/*
 * Sets up a page for adding or viewing a single driver, starting in navigate mode. Content and
 * title are set only when the view model parameters hold a "Driver" entry readable as a
 * DriverInfoModel. Without that entry the page gets no title and no content. An "IsGotoMenu" key
 * switches the page to modal presentation.
 */
using PelleNix.Localization;
using SylaLor.Entities;
using Microsoft.Maui.Controls.Shapes;

namespace SylaLor.Core.Features
{
    public class ModifyDriverPage : ViewBase<ModifyDriverViewModel>
    {
        public ModifyDriverPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;
        }

        protected override void SetupPortraitLayout()
        {
            if (ViewModelParameters.ContainsKey("Driver")
                && ViewModelParameters.TryGetValue("Driver", out DriverInfoModel driver))
            {
                // Only the key's presence matters here; its value is never read.
                if (ViewModelParameters.ContainsKey("IsGotoMenu"))
                {
                    PageMode = PageMode.Modal;
                }
                else
                {
                    PageMode = PageMode.Navigate;
                }      
                // An Id of 0 selects the add title, and any other Id, such as 7, selects the view
                // title.
                if (driver.Id == 0)
                    SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MODIFYDRIVER_LABEL_ADD_TITLE"));
                else
                    SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MODIFYDRIVER_LABEL_VIEW_TITLE"));
                
                PageContent = new ModifyDriverPortrait();
            }           
        }
    }
}
