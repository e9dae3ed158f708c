/*
 * Sets up a modal driver-list page with a localized title and a toolbar holding one plus icon.
 * Tapping the icon runs the view model's AddDriverCommand, and the portrait layout fills the page
 * with a ListDriverPortrait view.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui.Controls.Shapes;

namespace SylaLor.Core.Features
{
    public class ListDriverPage : ViewBase<ListDriverViewModel>
    {
        public ListDriverPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;

            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MODIFYDRIVER_LABEL_TITLE"));

            TapGestureRecognizer AddDriverGestureRecognizer = new();
            // The command is bound by property name, so it resolves against the binding context
            // the recognizer inherits, not a direct reference to the view model.
            AddDriverGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewModel.AddDriverCommand));
            var addDriverButton = new ImageIcon { IconSize = Dimens.ImageIconMd, Source = "ic_plus" };
            addDriverButton.GestureRecognizers.Add(AddDriverGestureRecognizer);

            HorizontalStackLayout addDriverButtonGroup = new() { Spacing = Dimens.SpacingSm, Children = { addDriverButton } };
            PageToolBar = addDriverButtonGroup;
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ListDriverPortrait();
        }
    }
}
