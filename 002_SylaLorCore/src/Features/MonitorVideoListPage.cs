using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Live video of the chosen vehicles' camera channels. Its toolbar adds channels, picks a
    /// vehicle and closes the screen, which ends the live sessions.
    /// </summary>
    public class MonitorVideoListPage : CameraViewBase
    {
        public MonitorVideoListPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, new Binding("Title"));

            var closeIcon = ToolIcon("ic_close");
            closeIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ViewModel?.ClosePage(null)) });
            PageToolBar = new HorizontalStackLayout
            {
                Spacing = Dimens.SpacingSm,
                HorizontalOptions = LayoutOptions.End,
                Children = { ToolIcon("ic_plus", "PushMonitorVideoAddPageCommand"), ToolIcon("ic_car", "SelectVehicleCameraCommand"), closeIcon }
            };
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new MonitorVideoListPortrait();
        }

        /// <summary>
        /// Sizes the channel tiles again, after a channel was closed.
        /// </summary>
        public void AdjustSquareDimensions() => (PageContent as MonitorVideoListPortrait)?.AdjustSquareDimensions();

        private static ImageIcon ToolIcon(string icon, string commandPath = null)
        {
            var imageIcon = new ImageIcon { IconSize = Dimens.ImageIconMd, Source = icon, IconColor = AppColors.PrimaryColor };
            if (commandPath is not null)
            {
                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
                imageIcon.GestureRecognizers.Add(tap);
            }
            return imageIcon;
        }
    }
}
