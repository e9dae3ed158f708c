using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The Home tab: the app menu grid by group.
    /// </summary>
    public class HomePage : ViewBase<HomeViewModel>
    {
        public HomePage()
        {
            PageMode = PageMode.Tab;
            PageToolBar = new ToolBarView();
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new HomePortrait();
        }
    }
}
