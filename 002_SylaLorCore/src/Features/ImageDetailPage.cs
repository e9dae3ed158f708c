/*
 * Image detail page that shows a navigation bar with a localized title and a single download icon
 * in its toolbar. Tapping the icon runs DowloadImageCommand, which is looked up by name on the
 * binding context. The two layout overrides swap the page content between portrait and landscape
 * views.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public class ImageDetailPage : ViewBase<ImageDetailViewModel>
{
    public ImageDetailPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("IMAGE_MONITORING_TITLE_DETAIL_IMAGE"));

        //Page Tool Bar
        var downloadImageButton = new TapGestureRecognizer();
        // The command is resolved by name at runtime, so this string must match the property name
        // exactly as written.
        downloadImageButton.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DowloadImageCommand"));

        var downloadImageIcon = new ImageIcon
        {
            IconSize = Dimens.ImageIconMd,
            Source = "ic_download",
            IconColor = AppColors.WhiteColor
        };
        // The gesture is attached to the icon itself, which makes the icon the only tap target in
        // the toolbar.
        downloadImageIcon.GestureRecognizers.Add(downloadImageButton);

        var toolBar = new HorizontalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = { downloadImageIcon }
        };
        PageToolBar = toolBar;
    }

    protected override void SetupPortraitLayout()
    {
        // A new view is built on every call, so nothing held by the previous view carries over.
        PageContent = new ImageDetailPortrait();
    }
    protected override void SetupLandscapeLayout()
    {
        PageContent = new ImageDetailLandscape();
    }
}
