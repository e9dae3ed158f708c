using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// The live map tab under the header toolbar.
/// </summary>
public class OnlinePage : ViewBase<OnlineViewModel>
{
    public OnlinePage()
    {
        PageMode = PageMode.Tab;
        PageToolBar = new ToolBarView();
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new OnlineLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new OnlinePortrait();
    }
}
