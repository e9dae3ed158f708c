/*
 * Builds, in code, the view for one row of a language list. The row is a two-column grid: its left
 * half shows the item's icon and name, and a check mark on the right shows while the item's
 * IsSelected is true. Tapping the row runs a command found on Root's binding context and passes
 * the row's own item.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class SettingsPortrait : ContentView
{
	private sealed partial class LanguageItemTemplate
	{
		/// <summary>
		/// LoadDataTemplate reads Root as the source of the tap command binding, so it has to be
		/// set before rows are built.
		/// </summary>
		internal Element Root { get; init; }

		internal object LoadDataTemplate()
		{
			var itemGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star)
				},
				ColumnSpacing = Dimens.SpacingSm
			};

			var tapGesture = new TapGestureRecognizer();
			// The command belongs to Root's binding context, not the item, so the path goes
			// through Root.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToSettingLanguageCommand", source: Root));
			// The "." path passes the whole bound item as the command parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			tapGesture.NumberOfTapsRequired = 1;
			itemGrid.GestureRecognizers.Add(tapGesture);

			var contentGrid = new Grid
			{
				Padding = new Thickness(0, Dimens.PaddingSm),
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Star)
				},
				ColumnSpacing = Dimens.SpacingSm
			};
			Grid.SetColumn(contentGrid, 0);

			var languageIcon = new ImageIcon
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			languageIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
			languageIcon.SetBinding(ImageIcon.SourceProperty, new Binding("Icon"));
			contentGrid.Children.Add(languageIcon);

			var languageName = new CustomLabel
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetColumn(languageName, 1);
			languageName.SetBinding(Label.TextProperty, new Binding("Name"));
			contentGrid.Children.Add(languageName);

			itemGrid.Children.Add(contentGrid);

			var checkIcon = new ImageIcon
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Column 1 with end alignment puts the check mark at the row's right edge.
			Grid.SetColumn(checkIcon, 1);
			checkIcon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
			checkIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected"));
			checkIcon.SetValue(ImageIcon.SourceProperty, "ic_check");
			itemGrid.Children.Add(checkIcon);

			return itemGrid;
		}
	}
}
