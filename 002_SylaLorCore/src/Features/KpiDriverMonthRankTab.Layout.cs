/*
 * Builds the driver ranking tab in code: a day/month date header, then either an empty view or a
 * top-three podium, a search box and a ranking list, all bound to the binding context.
 */
using CommunityToolkit.Maui.Markup;
using SylaLor.Entities.TranslateKeys;
using PelleNix.Core;
using static PelleNix.Core.Styles.Dimens;
using PelleNix.Core.MarkupExtensions;
using Microsoft.Maui.Controls.Shapes;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;
using System.Runtime;
using System.Text.RegularExpressions;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using static PelleNix.Core.Styles.AppColors;
using Syncfusion.Maui.Core;

namespace SylaLor.Core.Features;
public partial class KpiDriverMonthRankTab : ContentView
{
	/// <summary>
	/// Matches text whose first character is a hyphen or a digit.
	/// </summary>
	[GeneratedRegex("^[-0-9]")]
	public static partial Regex MyRegex();

	/// <summary>
	/// Paired bindings on IsShowMonth, one inverted, keep just one picker and toggle visible;
	/// ListRankOrigin chooses between the empty view and the ranking content.
	/// </summary>
	private void InitializeComponent()
	{
		var toggleColor = Color.FromArgb("#CED6E0");
		var cardColor = Color.FromArgb("#D6F3FF");
		var topCardColor = Color.FromArgb("#A1C4FD");

		// Date navigation
		var previousDateButton = new IconButton
		{
			HorizontalOptions = LayoutOptions.StartAndExpand,
			Icon = "ic_chevronup",
			IconBorderColor = TextPlaceHolderColor,
			IconButtonHeight = IconButtonHeightSm,
			IconButtonWidth = IconButtonWidthSm,
			IconColor = PrimaryColor,
			IconCornerRadius = IconCornerRadiusSm,
			IconSize = ImageIconSm,
			Rotation = 270,
			VerticalOptions = LayoutOptions.CenterAndExpand
		}.Column(0).Bind(IconButton.IconPressCommandProperty, "SelectPreviousDateCommand");

		var dayPicker = new DatePickerView
		{
			BorderColor = TextPlaceHolderColor,
			CornerRadius = DateTimeCornerRadiusSm,
			DatePickerHeight = IconButtonHeightSm,
			DatePickerType = DatePickerType.Date,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			IconColor = PrimaryColor,
			VerticalOptions = LayoutOptions.CenterAndExpand
		}.Column(1)
		 .Bind(DatePickerView.DateSelectedCommandProperty, "DateSelectedCommand")
		 .Bind(DatePickerView.DateTimeProperty, "SelectedDateRank")
		 .Bind(VisualElement.IsVisibleProperty, "IsShowMonth", converter: PelleNix.Core.Styles.AppConverters.InverterBooleanConverter);

		var monthPicker = new DatePickerView
		{
			BorderColor = TextPlaceHolderColor,
			CornerRadius = DateTimeCornerRadiusSm,
			DatePickerHeight = IconButtonHeightSm,
			DatePickerType = DatePickerType.Month,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			IconColor = PrimaryColor,
			VerticalOptions = LayoutOptions.CenterAndExpand
		}.Column(1)
		 .Bind(DatePickerView.DateSelectedCommandProperty, "DateSelectedCommand")
		 .Bind(DatePickerView.DateTimeProperty, "SelectedDateRank")
		 .Bind(VisualElement.IsVisibleProperty, "IsShowMonth");

		var nextDateButton = new IconButton
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Icon = "ic_chevronup",
			IconBorderColor = TextPlaceHolderColor,
			IconButtonHeight = IconButtonHeightSm,
			IconButtonWidth = IconButtonWidthSm,
			IconColor = PrimaryColor,
			IconCornerRadius = IconCornerRadiusSm,
			IconSize = ImageIconSm,
			Rotation = 90,
			VerticalOptions = LayoutOptions.CenterAndExpand
		}.Column(2).Bind(IconButton.IconPressCommandProperty, "SelectNextDateCommand");

		var dateGrid = new Grid
		{
			ColumnDefinitions = new ColumnDefinitionCollection
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto)
			},
			ColumnSpacing = SpacingXs,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Children = { previousDateButton, dayPicker, monthPicker, nextDateButton }
		}.Column(0);

		// Day / month switch while the day is shown
		var dayActiveStack = new StackLayout
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Orientation = StackOrientation.Horizontal,
			Spacing = NoSpacing,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Children =
			{
				new Border
				{
					Padding = new Thickness(PaddingSm, PaddingXs),
					BackgroundColor = WhiteColor,
					StrokeShape = new RoundRectangle { CornerRadius = 5 },
					Content = new CustomLabel
					{
						ContentKey = "COMMON_LABEL_DAY_UPPERCASE",
						HorizontalTextAlignment = TextAlignment.Center,
						LineBreakMode = LineBreakMode.WordWrap,
						VerticalOptions = LayoutOptions.CenterAndExpand
					}.Column(0)
				},
				new Border
				{
					Padding = new Thickness(PaddingSm, PaddingXs),
					BackgroundColor = toggleColor,
					StrokeShape = new RoundRectangle { CornerRadius = 5 },
					GestureRecognizers =
					{
						new TapGestureRecognizer().Bind(TapGestureRecognizer.CommandProperty, "SwitchDateTypeCommand")
					},
					Content = new CustomLabel
					{
						ContentKey = "COMMON_LABEL_MONTH_UPPERCASE",
						HorizontalTextAlignment = TextAlignment.Center,
						LineBreakMode = LineBreakMode.WordWrap,
						VerticalOptions = LayoutOptions.CenterAndExpand
					}.Column(0)
				}
			}
		}.Bind(VisualElement.IsVisibleProperty, "IsShowMonth", converter: PelleNix.Core.Styles.AppConverters.InverterBooleanConverter);

		// Day / month switch while the month is shown
		var monthActiveStack = new StackLayout
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Orientation = StackOrientation.Horizontal,
			Spacing = NoSpacing,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Children =
			{
				new Border
				{
					Padding = new Thickness(PaddingSm, PaddingXs),
					BackgroundColor = toggleColor,
					StrokeShape = new RoundRectangle { CornerRadius = 5 },
					GestureRecognizers =
					{
						new TapGestureRecognizer().Bind(TapGestureRecognizer.CommandProperty, "SwitchDateTypeCommand")
					},
					Content = new CustomLabel
					{
						ContentKey = "COMMON_LABEL_DAY_UPPERCASE",
						HorizontalTextAlignment = TextAlignment.Center,
						LineBreakMode = LineBreakMode.WordWrap,
						VerticalOptions = LayoutOptions.CenterAndExpand
					}.Column(0)
				},
				new Border
				{
					Padding = new Thickness(PaddingSm, PaddingXs),
					BackgroundColor = WhiteColor,
					StrokeShape = new RoundRectangle { CornerRadius = 5 },
					Content = new CustomLabel
					{
						ContentKey = "COMMON_LABEL_MONTH_UPPERCASE",
						HorizontalTextAlignment = TextAlignment.Center,
						LineBreakMode = LineBreakMode.WordWrap,
						VerticalOptions = LayoutOptions.CenterAndExpand
					}.Column(0)
				}
			}
		}.Bind(VisualElement.IsVisibleProperty, "IsShowMonth");

		var dateTypeSwitch = new Border
		{
			Padding = new Thickness(2),
			BackgroundColor = toggleColor,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			StrokeShape = new RoundRectangle { CornerRadius = 5 },
			Content = new StackLayout
			{
				Spacing = NoSpacing,
				Children = { dayActiveStack, monthActiveStack }
			}
		}.Column(1);

		var headerGrid = new Grid
		{
			ColumnDefinitions = new ColumnDefinitionCollection
			{
				new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.4, GridUnitType.Star))
			},
			ColumnSpacing = NoSpacing,
			Children = { dateGrid, dateTypeSwitch }
		}.Row(0);

		var emptyView = new EmptyView
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		}.Row(1).Bind(VisualElement.IsVisibleProperty, "ListRankOrigin", converter: PelleNix.Core.Styles.AppConverters.IsEmptyDataConverter);

		// Second place
		var rank2Card = new Border
		{
			BackgroundColor = WhiteColor,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			StrokeShape = new RoundRectangle { CornerRadius = 5 },
			Content = new Grid
			{
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Auto)
				},
				RowSpacing = SpacingXs,
				Children =
				{
					new StackLayout
					{
						Padding = PaddingSm,
						BackgroundColor = cardColor,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						Spacing = SpacingSm,
						VerticalOptions = LayoutOptions.FillAndExpand,
						Children =
						{
							new SfAvatarView
							{
								Aspect = Aspect.AspectFill,
								ContentType = Syncfusion.Maui.Core.ContentType.Custom,
								CornerRadius = 30,
								HeightRequest = 60,
								HorizontalOptions = LayoutOptions.Center,
								Stroke = WhiteColor,
								StrokeThickness = 2,
								VerticalOptions = LayoutOptions.Center,
								WidthRequest = 60
							}.Bind(SfAvatarView.ImageSourceProperty, "UserRank2.AvatarDisplay"),
							new CustomLabel
							{
								HorizontalOptions = LayoutOptions.CenterAndExpand,
								HorizontalTextAlignment = TextAlignment.Center,
								LineBreakMode = LineBreakMode.WordWrap,
								TextColor = PrimaryColor,
								VerticalOptions = LayoutOptions.CenterAndExpand
							}.Column(1).Bind(Label.TextProperty, "UserRank2.DriverName")
						}
					}.Row(0),
					new Image
					{
						Margin = new Thickness(0, MarginXs),
						HeightRequest = 25,
						HorizontalOptions = LayoutOptions.EndAndExpand,
						Source = "ic_rank2",
						VerticalOptions = LayoutOptions.StartAndExpand
					}.Row(0),
					new Grid
					{
						ColumnDefinitions = new ColumnDefinitionCollection
						{
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
						},
						ColumnSpacing = SpacingXs,
						Children =
						{
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = cardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.CenterAndExpand
								}.Column(1).Bind(Label.TextProperty, "UserRank2.AverageScore")
							}.Column(0),
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = cardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.CenterAndExpand
								}.Column(1).Bind(Label.TextProperty, "UserRank2.AverageRank")
							}.Column(1)
						}
					}.Row(1)
				}
			}
		}.Row(1).Column(0);

		// First place
		var rank1Card = new Border
		{
			BackgroundColor = WhiteColor,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			StrokeShape = new RoundRectangle { CornerRadius = 5 },
			Content = new Grid
			{
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Auto)
				},
				RowSpacing = SpacingXs,
				Children =
				{
					new StackLayout
					{
						Padding = PaddingSm,
						BackgroundColor = topCardColor,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						Spacing = SpacingSm,
						VerticalOptions = LayoutOptions.FillAndExpand,
						Children =
						{
							new SfAvatarView
							{
								Aspect = Aspect.AspectFill,
								ContentType = Syncfusion.Maui.Core.ContentType.Custom,
								CornerRadius = 40,
								HeightRequest = 80,
								HorizontalOptions = LayoutOptions.Center,
								Stroke = WhiteColor,
								StrokeThickness = 2,
								VerticalOptions = LayoutOptions.Center,
								WidthRequest = 80
							}.Bind(SfAvatarView.ImageSourceProperty, "UserRank1.AvatarDisplay"),
							new CustomLabel
							{
								HorizontalOptions = LayoutOptions.CenterAndExpand,
								HorizontalTextAlignment = TextAlignment.Center,
								LineBreakMode = LineBreakMode.WordWrap,
								TextColor = PrimaryColor,
								VerticalOptions = LayoutOptions.Center
							}.Column(1).Bind(Label.TextProperty, "UserRank1.DriverName")
						}
					}.Row(0),
					new Image
					{
						Margin = new Thickness(0, MarginXs),
						HeightRequest = 30,
						HorizontalOptions = LayoutOptions.End,
						Source = "ic_rank1",
						VerticalOptions = LayoutOptions.Start
					}.Row(0),
					new Grid
					{
						ColumnDefinitions = new ColumnDefinitionCollection
						{
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
						},
						ColumnSpacing = SpacingXs,
						Children =
						{
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = topCardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.Center
								}.Column(1).Bind(Label.TextProperty, "UserRank1.AverageScore")
							}.Column(0),
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = topCardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.Center
								}.Column(1).Bind(Label.TextProperty, "UserRank1.AverageRank")
							}.Column(1)
						}
					}.Row(1)
				}
			}
		}.RowSpan(2).Column(1);

		// Third place
		var rank3Card = new Border
		{
			BackgroundColor = WhiteColor,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			StrokeShape = new RoundRectangle { CornerRadius = 5 },
			Content = new Grid
			{
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Auto)
				},
				RowSpacing = SpacingXs,
				Children =
				{
					new StackLayout
					{
						Padding = PaddingSm,
						BackgroundColor = cardColor,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						Spacing = SpacingSm,
						VerticalOptions = LayoutOptions.FillAndExpand,
						Children =
						{
							new SfAvatarView
							{
								Aspect = Aspect.AspectFill,
								ContentType = Syncfusion.Maui.Core.ContentType.Custom,
								CornerRadius = 30,
								HeightRequest = 60,
								HorizontalOptions = LayoutOptions.Center,
								Stroke = WhiteColor,
								StrokeThickness = 2,
								VerticalOptions = LayoutOptions.Center,
								WidthRequest = 60
							}.Bind(SfAvatarView.ImageSourceProperty, "UserRank3.AvatarDisplay"),
							new CustomLabel
							{
								HorizontalOptions = LayoutOptions.CenterAndExpand,
								HorizontalTextAlignment = TextAlignment.Center,
								LineBreakMode = LineBreakMode.WordWrap,
								TextColor = PrimaryColor,
								VerticalOptions = LayoutOptions.Center
							}.Column(1).Bind(Label.TextProperty, "UserRank3.DriverName")
						}
					}.Row(0),
					new Image
					{
						Margin = new Thickness(0, MarginXs),
						HeightRequest = 25,
						HorizontalOptions = LayoutOptions.End,
						Source = "ic_rank3",
						VerticalOptions = LayoutOptions.Start
					}.Row(0),
					new Grid
					{
						ColumnDefinitions = new ColumnDefinitionCollection
						{
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
							new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
						},
						ColumnSpacing = SpacingXs,
						Children =
						{
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = cardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.Center
								}.Column(1).Bind(Label.TextProperty, "UserRank3.AverageScore")
							}.Column(0),
							new Border
							{
								Padding = PaddingSm,
								BackgroundColor = cardColor,
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Content = new CustomLabel
								{
									HorizontalOptions = LayoutOptions.CenterAndExpand,
									HorizontalTextAlignment = TextAlignment.Center,
									LineBreakMode = LineBreakMode.WordWrap,
									Style = PelleNix.Core.Styles.Styles.BoldText,
									TextColor = PrimaryColor,
									VerticalOptions = LayoutOptions.Center
								}.Column(1).Bind(Label.TextProperty, "UserRank3.AverageRank")
							}.Column(1)
						}
					}.Row(1)
				}
			}
		}.Row(1).Column(2);

		var podiumGrid = new Grid
		{
			Margin = new Thickness(MarginXs, 0),
			ColumnDefinitions = new ColumnDefinitionCollection
			{
				new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.3, GridUnitType.Star))
			},
			ColumnSpacing = SpacingSm,
			RowDefinitions = new RowDefinitionCollection
			{
				new RowDefinition(new GridLength(10)),
				new RowDefinition(GridLength.Star)
			},
			Children = { rank2Card, rank1Card, rank3Card }
		};

		// Driver search
		var searchEntry = new SearchEntry
		{
			SearchEntryCornerRadius = IconCornerRadiusSm,
			SearchEntryIconHeight = IconButtonHeightSm,
			SearchEntryIconWidth = IconButtonWidthSm,
			Shadow = PelleNix.Core.Styles.Styles.Shadow1
		}.Bind(SearchEntry.TextChangedCommandProperty, "SearchVehicleCommand");
		searchEntry.SetBinding(SearchEntry.PlaceholderProperty,
			(BindingBase)new TranslateExtension { Text = "KPI_REPORT_PLACEHOLDER_SEARCHDRIVER" }.ProvideValue(null));

		// Ranking list header
		var listHeaderGrid = new Grid
		{
			Padding = PaddingSm,
			BackgroundColor = Color.FromArgb("#F7F7FA"),
			ColumnDefinitions = new ColumnDefinitionCollection
			{
				new ColumnDefinition(new GridLength(0.1, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))
			},
			ColumnSpacing = NoSpacing,
			Children =
			{
				new CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					Text = "STT",
					VerticalOptions = LayoutOptions.CenterAndExpand
				}.Column(0),
				new CustomLabel
				{
					ContentKey = "KPI_REPORT_LABEL_DRIVER",
					HorizontalOptions = LayoutOptions.StartAndExpand,
					HorizontalTextAlignment = TextAlignment.Start,
					VerticalOptions = LayoutOptions.CenterAndExpand
				}.Column(1),
				new CustomLabel
				{
					ContentKey = "KPI_REPORT_LABEL_POINT",
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.CenterAndExpand
				}.Column(2),
				new CustomLabel
				{
					ContentKey = "KPI_REPORT_LABEL_RANK",
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.CenterAndExpand
				}.Column(3).Bind(Grid.ColumnSpanProperty, "ColumnSpan"),
				new CustomLabel
				{
					ContentKey = "KPI_REPORT_LABEL_DETAIL",
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.CenterAndExpand
				}.Column(4).Bind(VisualElement.IsVisibleProperty, "IsShowMonth", converter: PelleNix.Core.Styles.AppConverters.InverterBooleanConverter)
			}
		}.Row(0);

		// Ranking list
		var rankList = new StackLayout
		{
			Padding = PaddingSm,
			BackgroundColor = Color.FromArgb("#F3FBFF"),
			Spacing = SpacingLg
		}.Row(2).Bind(BindableLayout.ItemsSourceProperty, "ListRank");
		BindableLayout.SetItemTemplate(rankList, new DataTemplate(new app { root = this }.LoadDataTemplate));

		var listGrid = new Grid
		{
			RowDefinitions = new RowDefinitionCollection
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)
			},
			RowSpacing = NoSpacing,
			Children = { listHeaderGrid, rankList }
		};

		var rankContent = new StackLayout
		{
			Spacing = SpacingMd,
			Children = { podiumGrid, searchEntry, listGrid }
		}.Row(1).Bind(VisualElement.IsVisibleProperty, "ListRankOrigin", converter: PelleNix.Core.Styles.AppConverters.HasDataConverter);

		var mainGrid = new Grid
		{
			RowDefinitions = new RowDefinitionCollection
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)
			},
			RowSpacing = SpacingMd,
			Children = { headerGrid, emptyView, rankContent }
		};

		root = this;
		Content = new ScrollView
		{
			Padding = PaddingSm,
			VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			Content = mainGrid
		};
	}
}
