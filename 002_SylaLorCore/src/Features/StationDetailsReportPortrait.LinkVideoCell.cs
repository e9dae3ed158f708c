/*
 * Builds the tappable "view video" label for a station details row. The label shows only for rows
 * whose IsVideoCam is true, and a tap sends the row's OrderNumber to the portrait view's video
 * command.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Features;

namespace SylaLor.Core.Features;

public partial class StationDetailsReportPortrait : ContentView
{
	private View CreateViewVideoLabel()
	{
		var viewVideoLabel = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			TextColor = AppColors.PrimaryColor
		};
		// Binds against the label's own binding context, which is the row item, so rows without a
		// video camera hide the label.
		viewVideoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsVideoCam"));
		viewVideoLabel.SetBinding(Label.TextProperty, LocalizationResourceManager.Current.GetBindingValue("STATIONDETAILS_LABEL_VIEWBTN"));

		var viewVideoTap = new TapGestureRecognizer
		{
			NumberOfTapsRequired = 1
		};
		// With source set to this portrait view, the command is looked up on the view's
		// BindingContext rather than on the row item.
		viewVideoTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToViewVideoCommand", source: this));
		// Has no explicit source, so OrderNumber is read from the row item.
		viewVideoTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
		viewVideoLabel.GestureRecognizers.Add(viewVideoTap);

		return viewVideoLabel;
	}
}
