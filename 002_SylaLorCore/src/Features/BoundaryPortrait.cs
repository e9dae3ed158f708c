using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// The map's landmark layers: the company's landmark groups and the system's categories, each row
/// with switches to show it, its boundary and its point names, and the button that saves them.
/// Bindings use the page's view model.
/// </summary>
public partial class BoundaryPortrait
{
    private Expander expandcty;
    private Expander expandht;
    private CheckBoxView ckbAllTitleCompany;
    private CheckBoxView ckbAllBoudaryCompany;
    private CheckBoxView ckbAllNameCompany;

    public BoundaryPortrait()
    {
        InitializeComponent();
    }

    /// <summary>
    /// One company landmark group.
    /// </summary>
    private sealed class LandmarkGroupItemTemplate
    {
        public BoundaryPortrait root;

        public object LoadDataTemplate() => new BoundaryItemTemplate().LoadDataTemplate();
    }

    /// <summary>
    /// One system landmark category.
    /// </summary>
    private sealed class LandmarkCategoryItemTemplate
    {
        public BoundaryPortrait root;

        public object LoadDataTemplate() => root.LoadDataTemplate();
    }
}
