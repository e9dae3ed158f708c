namespace SylaLor.Core.Features;

/// <summary>
/// Chooses which landmark groups and categories the map shows, with their boundaries and point
/// names; saving goes back with the visible choices. Both orientations show the portrait content.
/// </summary>
public class BoundaryPage : ViewBase<BoundaryViewModel>
{
    public BoundaryPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("BOUNDARY_TITLE"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new BoundaryPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new BoundaryPortrait();
    }
}
