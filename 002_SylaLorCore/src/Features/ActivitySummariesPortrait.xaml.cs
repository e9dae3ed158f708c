/*
 * Builds a per-item template that stacks an item's join start and end times, and a tap sends that
 * item to the view's report-detail command.
 */
using Microsoft.Maui.Controls;

using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
	public partial class ActivitySummariesPortrait : ContentView
	{
		private DataTemplate CreateJoinTimesTemplate()
		{
			// The factory runs once per templated item, so each item gets its own layout, labels
			// and recognizer.
			return new DataTemplate(() =>
			{
				StackLayout sl = new StackLayout
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Spacing = Dimens.NoSpacing,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};

				TapGestureRecognizer tapGesture = new TapGestureRecognizer();
				// The source is the view, so the command comes from the view's BindingContext, not
				// the item's.
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: this));
				// "." binds the whole item as the command parameter.
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				tapGesture.NumberOfTapsRequired = 1;
				sl.GestureRecognizers.Add(tapGesture);

				CustomLabel cl = new CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand
				};
				cl.SetBinding(Label.TextProperty, new Binding("JoinStartTimes"));
				cl.TextColor = AppColors.PrimaryColor;
				cl.VerticalOptions = LayoutOptions.CenterAndExpand;
				sl.Children.Add(cl);

				CustomLabel cl2 = new CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand
				};
				cl2.SetBinding(Label.TextProperty, new Binding("JoinEndTimes"));
				cl2.TextColor = AppColors.PrimaryColor;
				cl2.VerticalOptions = LayoutOptions.CenterAndExpand;
				sl.Children.Add(cl2);

				return sl;
			});
		}
	}
}
