/*
 * Builds the cloud video page with the localized cloud title, a close icon that calls ClosePage,
 * and the portrait layout. On its first appearance it forwards the navigation parameters to the
 * view model's OnNavigatedTo, or an empty set when there are none.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Plays a video of the cloud ("VideoUploaded") and downloads it to the phone. Closing the page
    /// releases the player.
    /// </summary>
    public class ViewVideoUploadedPage : ViewBase<ViewVideoUploadedViewModel>
    {
        /// <summary>
        /// Stops later appearances, such as returning from another page, from handing the
        /// parameters to the view model again.
        /// </summary>
        private bool isStarted;

        public ViewVideoUploadedPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PLAYBACKVIDEO_TITLE_CLOUD"));
            var closeIcon = new ImageIcon { IconSize = Dimens.ImageIconMd, Source = "ic_close", IconColor = AppColors.PrimaryColor, HorizontalOptions = LayoutOptions.End };
            closeIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ViewModel.ClosePage(null)) });
            PageToolBar = closeIcon;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (isStarted) return;
            isStarted = true;
            ViewModel.OnNavigatedTo(ViewModelParameters ?? new NavigationParameters());
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ViewVideoUploadedPortrait();
        }
    }
}
