/*
 * Builds a modal page with a navigation bar for the remote engine screen, whose title is bound to
 * a localized resource and whose portrait content is RemoteEnginePortrait.
 */
namespace SylaLor.Core.Features
{
    public class RemoteEnginePage : ViewBase<RemoteEngineViewModel>
    {

        public RemoteEnginePage()
        {
            this.ContentDisplayMode = ContentDisplayMode.NavigationBar;
            this.PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, (Microsoft.Maui.Controls.BindingBase)PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("REMOTEENGINE_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new RemoteEnginePortrait();
        }
    }
}
