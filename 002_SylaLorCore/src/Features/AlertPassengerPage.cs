/*
 * Builds the passenger alert list page with a fixed title, a toolbar holding one read-all icon,
 * and AlertPassengerPortrait as its portrait content.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public class AlertPassengerPage : ViewBase<AlertPassengerViewModel>
    {
        public AlertPassengerPage()
        {
            PageTitle = "Cảnh báo hành khách";

            TapGestureRecognizer readAllPressed = new TapGestureRecognizer();
            // The command is bound by path name, so a tap runs ReadAllCommand on whatever binding
            // context the icon inherits once it sits in the toolbar. No command parameter is
            // passed.
            readAllPressed.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(AlertPassengerViewModel.ReadAllCommand)));
            ImageIcon readAll = new ImageIcon
            {
                Source = "ic_readallalert",
                IconSize = Dimens.ImageIconLg,
                IconColor = AppColors.WhiteColor
            };
            readAll.GestureRecognizers.Add(readAllPressed);
            HorizontalStackLayout layout = new HorizontalStackLayout
            {
                Spacing = Dimens.SpacingSm
            };
            layout.Children.Add(readAll);
            PageToolBar = layout;
        }

        protected override void SetupPortraitLayout() => PageContent = new AlertPassengerPortrait();
    }
}
