/*
 * Builds the modal paper list page. The constructor gives the page a navigation bar and a
 * localized title. It also puts a white add-paper icon in the toolbar, and tapping the icon runs
 * the view model's AddPaperCommand. In portrait the page content is PaperListPortrait.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Graphics;
using PelleNix.Core.Styles;
using SylaLor.Entities.ResponseEntity;
using Mopups.Services;
using Microsoft.Maui.Controls.Shapes;
using SylaLor.Core.Converters;

namespace SylaLor.Core.Features;
public class PaperListPage : ViewBase<PaperListViewModel>
{
    public PaperListPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PAPERINFO_TITLE_LIST_PAPER"));
        TapGestureRecognizer addPaperGesture = new TapGestureRecognizer();
        // The command is looked up by name on the binding context. If the view model has no
        // AddPaperCommand, tapping the icon does nothing.
        addPaperGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddPaperCommand"));
        ImageIcon addPaperIcon = new ImageIcon
        {
            Source = "ic_addpaper",
            IconSize = Dimens.ImageIconMd,
            IconColor = AppColors.WhiteColor,
        };
        addPaperIcon.GestureRecognizers.Add(addPaperGesture);

        PageToolBar = new HorizontalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = { addPaperIcon }
        };
    }
    protected override void SetupPortraitLayout()
    {
        PageContent = new PaperListPortrait();
        
    }
}
