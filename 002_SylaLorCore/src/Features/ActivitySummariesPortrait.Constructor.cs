/*
 * Builds the portrait activity summaries view and supplies a cell template that shows each item's
 * Varg value in a centered label.
 */
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features
{
    public partial class ActivitySummariesPortrait : ContentView
    {
		public ActivitySummariesPortrait()
		{
InitializeComponent();
		}

		private static DataTemplate CreateVargCellTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				// Up to five decimals, trailing zeros dropped: 1.5 shows "1.5", 0.1234567 rounds
				// to "0.12346".
				label.SetBinding(Label.TextProperty, new Binding("Varg", stringFormat: "{0:0.#####}"));
				return label;
			});
		}
    }
}
