/*
 * Builds a centered, bold, primary-colored label for a view button, whose text is bound through a
 * translation markup extension.
 */
using Microsoft.Maui.Controls;
namespace SylaLor.Core.Features
{
	partial class DriverBehaviorSummaryReportPortrait : Microsoft.Maui.Controls.ContentView
	{
		private static object LoadViewButtonLabel ()
		{
			var viewLabel = new PelleNix.Core.Widgets.CustomLabel ();
			viewLabel.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
			viewLabel.HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center;
			viewLabel.Style = PelleNix.Core.Styles.Styles.BoldText;
			var viewText = new PelleNix.Localization.TranslateExtension () {
				Text = "COMMON_BUTTON_VIEW"
			}
			;
			// ProvideValue is called with a null service provider, and its result is passed to
			// SetBinding as the binding for Text, so the caption comes from the translation
			// extension.
			viewLabel.SetBinding (Microsoft.Maui.Controls.Label.TextProperty, viewText.ProvideValue (null));
			viewLabel.TextColor = PelleNix.Core.Styles.AppColors.TextPrimaryColor;
			viewLabel.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
			viewLabel.VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center;
			return viewLabel;
		}
	}
}
