/*
 * Builds one row of the video list in code: a video icon, the vehicle name, a detail line of
 * times, channel and user, and a column of state and action icons. Most parts bind to properties
 * of the row's item. The action icons bind their commands through CommandBinding to the view model
 * of the VideoCloudPortrait that contains the row, with the item itself as the parameter.
 * OnBindingContextChanged uses the item's type to decide whether the row shows progress and the
 * download icon, and whether tapping the row plays the video.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A row of the cloud tab: the vehicle, period, channel and user of a video with its upload
    /// state. An upload in progress shows its progress and, while queued, a cancel button; a video
    /// in the cloud plays on tap and has a download button. The buttons run the commands of the
    /// VideoCloudPortrait's view model with the row's item.
    /// </summary>
    public class VideoCardDetailPortrait : ContentView
    {
        /// <summary>
        /// Kept as a field so its command can be set or cleared whenever the item changes.
        /// </summary>
        private readonly TapGestureRecognizer cardTap = new();
        /// <summary>
        /// These are fields because their visibility is set per item in OnBindingContextChanged
        /// rather than bound.
        /// </summary>
        private readonly Label processLabel = new() { VerticalOptions = LayoutOptions.Center, TextColor = AppColors.BlueColor };
        private readonly ImageIcon downloadIcon = new() { IconSize = Dimens.ImageIconMd, IconColor = AppColors.PrimaryColor, Source = "ic_download" };

        public VideoCardDetailPortrait()
        {
            var grid = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
                ColumnSpacing = Dimens.SpacingMd,
                Padding = new Thickness(0, Dimens.PaddingXs)
            };
            grid.GestureRecognizers.Add(cardTap);
            grid.Add(new ImageIcon { IconSize = Dimens.ImageIconXl, IconColor = AppColors.PrimaryColor, Source = "ic_video", VerticalOptions = LayoutOptions.Center }, 0);

            var vehicleLabel = new CustomLabel { Style = PelleNix.Core.Styles.Styles.BoldText, HorizontalOptions = LayoutOptions.Start };
            vehicleLabel.SetBinding(Label.TextProperty, "VehicleName");
            var detail = new FormattedString();
            // Start and end times go through the shared date converter; the separators are plain
            // spans.
            detail.Spans.Add(BoundSpan("StartTime", AppConverters.DateTimeConverter));
            detail.Spans.Add(new Span { Text = " - " });
            detail.Spans.Add(BoundSpan("EndTime", AppConverters.DateTimeConverter));
            detail.Spans.Add(new Span { Text = " | " });
            detail.Spans.Add(BoundSpan("ChannelName"));
            detail.Spans.Add(new Span { Text = " | " });
            detail.Spans.Add(BoundSpan("UserName"));
            // At most two lines, cut at the end, so long channel or user names do not grow the
            // row.
            var detailLabel = new CustomLabel { FormattedText = detail, HorizontalOptions = LayoutOptions.Start, MaxLines = 2, LineBreakMode = LineBreakMode.TailTruncation };
            grid.Add(new VerticalStackLayout { VerticalOptions = LayoutOptions.Center, Children = { vehicleLabel, detailLabel } }, 1);

            // Shows the item's Process with a percent sign, so 42 reads "42%".
            processLabel.SetBinding(Label.TextProperty, new Binding("Process", stringFormat: "{0}%"));
            var statusIcon = new ImageIcon { IconSize = Dimens.ImageIconMd };
            // The icon and its color both follow the item's Status through converters.
            statusIcon.SetBinding(ImageIcon.SourceProperty, new Binding("Status", converter: GpsConverters.UploadStatusIconConverter));
            statusIcon.SetBinding(ImageIcon.IconColorProperty, new Binding("Status", converter: GpsConverters.UploadStatusColorConverter));
            var reloadIcon = ActionIcon("ic_reload", AppColors.PrimaryColor, "RedownloadVideoCloudCommand");
            // The reload icon appears only for statuses the converter reports as errors.
            reloadIcon.SetBinding(IsVisibleProperty, new Binding("Status", converter: GpsConverters.UploadStatusIsErrorConverter));
            var cancelIcon = ActionIcon("ic_plus", AppColors.RedColor, "CancelVideoQueueCommand");
            // Turning the plus icon by 45 degrees draws it as a cross for cancel.
            cancelIcon.IconRotation = 45;
            cancelIcon.SetBinding(IsVisibleProperty, new Binding("Status", converter: GpsConverters.UploadStatusIsUploadingConverter));
            // Its visibility is set in code, so only the tap is bound here.
            downloadIcon.GestureRecognizers.Add(CommandTap("DowloadVideoInListCommand"));
            grid.Add(new HorizontalStackLayout { Spacing = Dimens.SpacingXs, VerticalOptions = LayoutOptions.Center, Children = { processLabel, statusIcon, reloadIcon, cancelIcon, downloadIcon } }, 2);

            Content = new VerticalStackLayout { Children = { grid, new BoxView { Style = PelleNix.Core.Styles.Styles.SlimLine } } };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Cloud videos are VideoUploadInfoResponse items; any other item gets no download icon
            // and no row tap.
            var isCloudVideo = BindingContext is VideoUploadInfoResponse;
            // Progress shows only for an UploadStatusRespone whose Status is Uploading at the
            // moment the item is bound.
            processLabel.IsVisible = BindingContext is UploadStatusRespone { Status: VideoUploadStatus.Uploading };
            downloadIcon.IsVisible = isCloudVideo;
            if (isCloudVideo)
            {
                // Binds the row tap to the cloud tab's VideoItemTapCommand and passes the item
                // itself.
                cardTap.SetBinding(TapGestureRecognizer.CommandProperty, CommandBinding("VideoItemTapCommand"));
                cardTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            }
            else
            {
                // Clears both the binding and any set value, so a row that held a cloud video
                // stops reacting to taps.
                cardTap.RemoveBinding(TapGestureRecognizer.CommandProperty);
                cardTap.Command = null;
            }
        }

        private static Span BoundSpan(string path, IValueConverter converter = null)
        {
            var span = new Span();
            // The converter is optional; with null the text is shown as bound.
            span.SetBinding(Span.TextProperty, new Binding(path, converter: converter));
            return span;
        }

        private static ImageIcon ActionIcon(string source, Color color, string command)
        {
            var icon = new ImageIcon { IconSize = Dimens.ImageIconMd, IconColor = color, Source = source };
            icon.GestureRecognizers.Add(CommandTap(command));
            return icon;
        }

        private static TapGestureRecognizer CommandTap(string command)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, CommandBinding(command));
            // "." passes the row's item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            return tap;
        }

        /// <summary>
        /// A command of the cloud tab's view model, reached through the VideoCloudPortrait the row
        /// is in.
        /// </summary>
        private static Binding CommandBinding(string command) =>
            new("BindingContext." + command, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(VideoCloudPortrait)));
    }
}
