/*
 * Builds the view for one row of a cloud-video list, part of the VideoCloudPortrait class. The
 * row's own BindingContext supplies the vehicle, time range, channel, user, progress and upload
 * status. The commands instead come from the view model of the VideoCloudPortrait instance itself,
 * and the row's item is passed as the command parameter. Three tap targets are wired this way: the
 * whole row, the status icon and the reload icon.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
	public partial class VideoCloudPortrait
	{
		/// <summary>
		/// Each call creates a new, independent view tree. Any binding without an explicit source
		/// resolves against whatever BindingContext the row receives.
		/// </summary>
		private View CreateVideoCloudItem()
		{
			// The Auto, Star, Auto columns let the icon and the action cluster take only their
			// natural width, while the info column absorbs all remaining space.
			var itemGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto)
				},
				ColumnSpacing = PelleNix.Core.Styles.Dimens.SpacingMd
			};

			var itemTap = new TapGestureRecognizer();
			// source: this makes the path start at this VideoCloudPortrait instance, so the
			// command is found on its view model rather than on the row item. Binding "." then
			// passes the row item itself as the parameter.
			itemTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.VideoItemTapCommand", source: this));
			itemTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			itemGrid.GestureRecognizers.Add(itemTap);

			var videoIcon = new ImageIcon
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetColumn(videoIcon, 0);
			// A fixed RGBA colour is set directly, so the leading icon looks the same for every
			// row regardless of status.
			videoIcon.SetValue(ImageIcon.IconColorProperty, new Color(0f, 0.6784314f, 0.8980392f, 1f));
			videoIcon.SetValue(ImageIcon.IconSizeProperty, PelleNix.Core.Styles.Dimens.ImageIconXl);
			videoIcon.SetValue(ImageIcon.SourceProperty, "ic_video");
			itemGrid.Children.Add(videoIcon);

			var infoLayout = new VerticalStackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetColumn(infoLayout, 1);

			var vehicleLabel = new CustomLabel
			{
				HorizontalOptions = LayoutOptions.Start,
				Style = PelleNix.Core.Styles.Styles.BoldText
			};
			vehicleLabel.SetBinding(Label.TextProperty, new Binding("VehicleName"));
			infoLayout.Children.Add(vehicleLabel);

			var startSpan = new Span();
			// The detail line reads "start - end | channel | user". Both times go through the
			// shared date converter, and MaxLines 2 with tail truncation keeps long channel or
			// user names from growing the row.
			startSpan.SetBinding(Span.TextProperty, new Binding("StartTime", converter: PelleNix.Core.Styles.AppConverters.DateTimeConverter));
			var endSpan = new Span();
			endSpan.SetBinding(Span.TextProperty, new Binding("EndTime", converter: PelleNix.Core.Styles.AppConverters.DateTimeConverter));
			var channelSpan = new Span();
			channelSpan.SetBinding(Span.TextProperty, new Binding("ChannelName"));
			var userSpan = new Span();
			userSpan.SetBinding(Span.TextProperty, new Binding("UserName"));

			var detailLabel = new CustomLabel
			{
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				LineBreakMode = LineBreakMode.TailTruncation,
				MaxLines = 2,
				FormattedText = new FormattedString
				{
					Spans =
					{
						startSpan,
						new Span { Text = " - " },
						endSpan,
						new Span { Text = " | " },
						channelSpan,
						new Span { Text = " | " },
						userSpan
					}
				}
			};
			infoLayout.Children.Add(detailLabel);
			itemGrid.Children.Add(infoLayout);

			var actionLayout = new HorizontalStackLayout
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Spacing = PelleNix.Core.Styles.Dimens.SpacingXs
			};
			Grid.SetColumn(actionLayout, 2);

			var processLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				TextColor = PelleNix.Core.Styles.AppColors.BlueColor,
				VerticalOptions = LayoutOptions.Center
			};
			processLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowProcess"));
			// stringFormat appends a percent sign, for example Process 45 shows "45%". The label
			// is visible only while IsShowProcess is true.
			processLabel.SetBinding(Label.TextProperty, new Binding("Process", stringFormat: "{0}%"));
			actionLayout.Children.Add(processLabel);

			var statusIcon = new ImageIcon
			{
				HorizontalOptions = LayoutOptions.End
			};
			// The colour and the image are two separate converters applied to the same Status
			// value, so both change together when Status changes.
			statusIcon.SetBinding(ImageIcon.IconColorProperty, new Binding("Status", converter: SylaLor.Core.Styles.GpsConverters.UploadStatusColorConverter));
			statusIcon.SetValue(ImageIcon.IconSizeProperty, PelleNix.Core.Styles.Dimens.ImageIconMd);
			statusIcon.SetBinding(ImageIcon.SourceProperty, new Binding("Status", converter: SylaLor.Core.Styles.GpsConverters.UploadStatusIconConverter));
			var downloadTap = new TapGestureRecognizer();
			// This tap invokes the view-model command with this row's item, so the status icon
			// acts as the download trigger for the row.
			downloadTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DowloadVideoInListCommand", source: this));
			downloadTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			statusIcon.GestureRecognizers.Add(downloadTap);
			actionLayout.Children.Add(statusIcon);

			var reloadIcon = new ImageIcon
			{
				HorizontalOptions = LayoutOptions.End
			};
			reloadIcon.SetValue(ImageIcon.IconColorProperty, PelleNix.Core.Styles.AppColors.PrimaryColor);
			reloadIcon.SetValue(ImageIcon.IconSizeProperty, PelleNix.Core.Styles.Dimens.ImageIconMd);
			// The reload icon's visibility comes from the error-status converter applied to
			// Status. Its tap invokes the redownload command with the row item.
			reloadIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: SylaLor.Core.Styles.GpsConverters.UploadStatusIsErrorConverter));
			reloadIcon.SetValue(ImageIcon.SourceProperty, "ic_reload");
			var redownloadTap = new TapGestureRecognizer();
			redownloadTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RedownloadVideoCloudCommand", source: this));
			redownloadTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			reloadIcon.GestureRecognizers.Add(redownloadTap);
			actionLayout.Children.Add(reloadIcon);

			itemGrid.Children.Add(actionLayout);

			// The grid is wrapped with a slim BoxView, which draws a separator line under every
			// row.
			var root = new StackLayout();
			root.Children.Add(itemGrid);
			root.Children.Add(new BoxView
			{
				Style = PelleNix.Core.Styles.Styles.SlimLine
			});
			return root;
		}
	}
}
