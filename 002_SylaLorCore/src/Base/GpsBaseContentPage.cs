/*
 * Replaces the platform navigation bar with its own grid: a header row with a back label and the
 * bound title, a toolbar row, and a content row. Setting PageMode or ContentDisplayMode
 * immediately refreshes the header. The page records the last applied orientation. OnAppearing
 * applies the device orientation if none is recorded yet, and every size allocation derives one
 * from width versus height. The matching Setup*Layout hook runs only when the orientation differs
 * from the recorded one. The header's back label and the hardware back button both close the page
 * through GoBack, except that Tab and None pages leave the hardware button to the base page.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Features;

namespace SylaLor.Core
{
    /// <summary>
    /// The app's page: a header (the title bar when ContentDisplayMode is NavigationBar, and the
    /// page's toolbar) over PageContent. PageMode decides how the back button closes the page. The
    /// orientation hooks build PageContent when the page first appears and again when the
    /// orientation changes.
    /// </summary>
    public class GpsBaseContentPage : ContentPage
    {
        public static readonly BindableProperty PageTitleProperty = BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(GpsBaseContentPage));

        /// <summary>
        /// The columns are back button (Auto), title (Star), and a third Auto column that is left
        /// empty.
        /// </summary>
        private readonly Grid header = new() { ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }, Padding = Dimens.PaddingSm, BackgroundColor = AppColors.PrimaryColor };
        private readonly ContentView toolBarHolder = new();
        private readonly ContentView contentHolder = new();
        private readonly Label backButton = new() { FontSize = Dimens.FontSizeXl, TextColor = AppColors.WhiteColor, VerticalOptions = LayoutOptions.Center, Padding = new Thickness(0, 0, Dimens.PaddingSm, 0) };
        /// <summary>
        /// Both modes are plain fields, not bindable, and their setters call UpdateHeader.
        /// </summary>
        private ContentDisplayMode contentDisplayMode;
        private PageMode pageMode;
        /// <summary>
        /// Null means no layout hook has run yet, which OnAppearing checks.
        /// </summary>
        private DisplayOrientation? orientation;

        public GpsBaseContentPage()
        {
            // The platform bar is hidden because the page draws its own header.
            NavigationPage.SetHasNavigationBar(this, false);
            var title = new Label { FontSize = Dimens.FontSizeLg, FontAttributes = FontAttributes.Bold, TextColor = AppColors.WhiteColor, VerticalOptions = LayoutOptions.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(PageTitle), source: this));
            // The tap starts GoBack, which pops either the modal or the navigation stack.
            backButton.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await GoBack()) });
            header.Add(backButton, 0);
            header.Add(title, 1);

            var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) } };
            layout.Add(header, 0, 0);
            layout.Add(toolBarHolder, 0, 1);
            layout.Add(contentHolder, 0, 2);
            Content = layout;
            // The header is built from the default enum values; the mode setters rebuild it later.
            UpdateHeader();
        }

        public string PageTitle
        {
            get => (string)GetValue(PageTitleProperty);
            set => SetValue(PageTitleProperty, value);
        }

        public View PageToolBar
        {
            get => toolBarHolder.Content;
            set => toolBarHolder.Content = value;
        }

        /// <summary>
        /// Reads as null when the holder is empty; the setter accepts only a ContentView.
        /// </summary>
        public ContentView PageContent
        {
            get => contentHolder.Content as ContentView;
            set => contentHolder.Content = value;
        }

        public PageMode PageMode
        {
            get => pageMode;
            set { pageMode = value; UpdateHeader(); }
        }

        public ContentDisplayMode ContentDisplayMode
        {
            get => contentDisplayMode;
            set { contentDisplayMode = value; UpdateHeader(); }
        }

        protected virtual void SetupPortraitLayout()
        {
        }

        /// <summary>
        /// Landscape falls back to the portrait setup unless a subclass overrides it.
        /// </summary>
        protected virtual void SetupLandscapeLayout() => SetupPortraitLayout();

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Only the first appearance acts, and only when no size allocation has already set an
            // orientation.
            if (orientation is null) ApplyOrientation(DeviceDisplay.Current.MainDisplayInfo.Orientation);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Zero sizes from early layout passes are ignored. A square size, where width equals
            // height, counts as portrait.
            if (width > 0 && height > 0) ApplyOrientation(width > height ? DisplayOrientation.Landscape : DisplayOrientation.Portrait);
        }

        protected override bool OnBackButtonPressed()
        {
            // Tab and None pages keep the default back behaviour. Other modes handle the press
            // themselves and return true so the platform does nothing more.
            if (PageMode is PageMode.Tab or PageMode.None) return base.OnBackButtonPressed();
            // GoBack runs unawaited because this override must return synchronously.
            _ = GoBack();
            return true;
        }

        private void ApplyOrientation(DisplayOrientation value)
        {
            // Repeated allocations with the same orientation, such as 400×800 then 400×790, run
            // the setup once.
            if (value == orientation) return;
            orientation = value;
            if (value == DisplayOrientation.Landscape) SetupLandscapeLayout();
            else SetupPortraitLayout();
        }

        private async Task GoBack()
        {
            // && binds tighter than ||. A modal page always pops the modal stack. Any other page
            // does so only when it is at the root of its navigation stack while a modal is open,
            // for example the first page of a navigation page shown modally.
            if (PageMode == PageMode.Modal || Navigation.NavigationStack.Count <= 1 && Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        private void UpdateHeader()
        {
            header.IsVisible = ContentDisplayMode == ContentDisplayMode.NavigationBar;
            // The back label appears only for Modal and Navigate pages.
            backButton.IsVisible = PageMode is PageMode.Modal or PageMode.Navigate;
            // Modal pages show ✕; navigated pages show ←.
            backButton.Text = PageMode == PageMode.Modal ? "✕" : "←";
        }
    }
}
