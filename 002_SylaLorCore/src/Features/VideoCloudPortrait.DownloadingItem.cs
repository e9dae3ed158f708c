/*
 * Builds in code the row view for each downloading video-cloud item in a list.
 * CreateVideoCloudItemTemplate wraps CreateVideoCloudItemView in a DataTemplate, so each row gets
 * its own view tree whose BindingContext is that row's item. Labels and icons bind to item
 * properties such as VehicleName, times, Status and Process. The three tap gestures bind through
 * this control's BindingContext to commands on the hosting view model, and each passes the tapped
 * item as its parameter.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public partial class VideoCloudPortrait : ContentView
{
	private DataTemplate CreateVideoCloudItemTemplate()
	{
		// Passing the method rather than a built view lets the template call it once per realized
		// row, so no two rows share one view instance.
		return new DataTemplate(CreateVideoCloudItemView);
	}

	private View CreateVideoCloudItemView()
	{
		var root = new VerticalStackLayout();

		// The columns hold the icon (Auto), the text (Star, which takes the remaining width) and
		// the actions (Auto); every child here is placed in row 0.
		var grid = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Auto)
			},
			ColumnSpacing = Dimens.SpacingMd,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};

		var itemTap = new TapGestureRecognizer();
		// The source is this control, not the row item, so the path reaches the command on the
		// page's view model; the "." parameter binding sends the whole item to that command.
		itemTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.VideoItemTapDownloadingCommand", source: this));
		itemTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		grid.GestureRecognizers.Add(itemTap);

		var videoIcon = new ImageIcon
		{
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Center
		};
		// The video icon's color, size and glyph are fixed values, the same for every row.
		videoIcon.SetValue(ImageIcon.IconColorProperty, Color.FromArgb("#CED6E0"));
		videoIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconXl);
		videoIcon.SetValue(ImageIcon.SourceProperty, "ic_video");
		Grid.SetRow(videoIcon, 0);
		Grid.SetColumn(videoIcon, 0);
		grid.Children.Add(videoIcon);

		var infoStack = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(infoStack, 0);
		Grid.SetColumn(infoStack, 1);

		var vehicleNameLabel = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.Start,
			Style = PelleNix.Core.Styles.Styles.BoldText
		};
		vehicleNameLabel.SetBinding(Label.TextProperty, new Binding("VehicleName"));
		infoStack.Children.Add(vehicleNameLabel);

		var detailText = new FormattedString();
		var startTimeSpan = new Span();
		// The start and end times go through the same DateTimeConverter; the literal separator
		// spans between them are not bound.
		startTimeSpan.SetBinding(Span.TextProperty, new Binding("StartTime", converter: AppConverters.DateTimeConverter));
		detailText.Spans.Add(startTimeSpan);
		detailText.Spans.Add(new Span { Text = " - " });
		var endTimeSpan = new Span();
		endTimeSpan.SetBinding(Span.TextProperty, new Binding("EndTime", converter: AppConverters.DateTimeConverter));
		detailText.Spans.Add(endTimeSpan);
		detailText.Spans.Add(new Span { Text = " | " });
		var channelSpan = new Span();
		channelSpan.SetBinding(Span.TextProperty, new Binding("ChannelName"));
		detailText.Spans.Add(channelSpan);
		detailText.Spans.Add(new Span { Text = " | " });
		var userSpan = new Span();
		userSpan.SetBinding(Span.TextProperty, new Binding("UserName"));
		detailText.Spans.Add(userSpan);

		var detailLabel = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.Start,
			HorizontalTextAlignment = TextAlignment.Start,
			FormattedText = detailText
		};
		infoStack.Children.Add(detailLabel);
		grid.Children.Add(infoStack);

		// The actions column lays out the progress text, the status icon and the reload and cancel
		// icons from left to right, with small spacing between them.
		var actionStack = new HorizontalStackLayout
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Spacing = Dimens.SpacingXs
		};
		Grid.SetRow(actionStack, 0);
		Grid.SetColumn(actionStack, 2);

		var processLabel = new Label
		{
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Center,
			TextColor = AppColors.BlueColor
		};
		// The percentage shows only while IsShowProcess is true; the string format turns a Process
		// of 42 into "42%".
		processLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowProcess"));
		processLabel.SetBinding(Label.TextProperty, new Binding("Process", stringFormat: "{0}%"));
		actionStack.Children.Add(processLabel);

		var statusIcon = new ImageIcon
		{
			HorizontalOptions = LayoutOptions.End
		};
		// The color and the glyph both come from Status, through two separate converters.
		statusIcon.SetBinding(ImageIcon.IconColorProperty, new Binding("Status", converter: GpsConverters.UploadStatusColorConverter));
		statusIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
		statusIcon.SetBinding(ImageIcon.SourceProperty, new Binding("Status", converter: GpsConverters.UploadStatusIconConverter));
		actionStack.Children.Add(statusIcon);

		var reloadIcon = new ImageIcon
		{
			HorizontalOptions = LayoutOptions.End
		};
		reloadIcon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
		reloadIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
		// Reload is visible only when the error converter returns true for Status, and its tap
		// sends the item to RedownloadVideoCloudCommand.
		reloadIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: GpsConverters.UploadStatusIsErrorConverter));
		reloadIcon.SetValue(ImageIcon.SourceProperty, "ic_reload");
		var reloadTap = new TapGestureRecognizer();
		reloadTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RedownloadVideoCloudCommand", source: this));
		reloadTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		reloadIcon.GestureRecognizers.Add(reloadTap);
		actionStack.Children.Add(reloadIcon);

		var cancelIcon = new ImageIcon
		{
			HorizontalOptions = LayoutOptions.End
		};
		cancelIcon.SetValue(ImageIcon.IconColorProperty, AppColors.RedColor);
		// A plus glyph rotated 45 degrees draws a cross; it shows only while the uploading
		// converter returns true for Status.
		cancelIcon.SetValue(ImageIcon.IconRotationProperty, 45d);
		cancelIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
		cancelIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: GpsConverters.UploadStatusIsUploadingConverter));
		cancelIcon.SetValue(ImageIcon.SourceProperty, "ic_plus");
		var cancelTap = new TapGestureRecognizer();
		cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CancelVideoQueueCommand", source: this));
		cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		cancelIcon.GestureRecognizers.Add(cancelTap);
		actionStack.Children.Add(cancelIcon);

		grid.Children.Add(actionStack);
		root.Children.Add(grid);

		// The slim line is added after the grid, so it separates each row from the next.
		var separator = new BoxView
		{
			Style = PelleNix.Core.Styles.Styles.SlimLine
		};
		root.Children.Add(separator);

		return root;
	}
}
