/*
 * Builds the temperature chart report page in code rather than XAML, binding every control by path
 * string to properties and commands on TemperatureChartViewModel. A filter area with from/to date
 * pickers, a vehicle combobox and a search button sits above an info panel and a Syncfusion
 * Cartesian chart. The info panel holds a portrait and a rotated layout, switched by IsRotate, and
 * both read ListTemperature and CurrentChartDisplay. The chart's x-axis range follows the selected
 * dates, and trackball creation is forwarded to TrackballCreatedCommand through a converter.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using CommunityToolkit.Maui.Behaviors;
using SylaLor.Core.Behaviors;
using SylaLor.Core.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

public partial class TemperatureChartReportPage: ViewBase<TemperatureChartViewModel>
{
	private static readonly Color InfoBackgroundColor = Color.FromArgb("#D7F5FF");
	private static readonly Color DividerColor = Color.FromArgb("#0D2D6C");

	/// <summary>
	/// Assigns the filter, infoChart and chart fields while building the tree top-down, so anything
	/// reading them must run after this method. PageContent is set last, once the tree is complete.
	/// The y-axis is fixed from -30 to 50 in steps of 5, giving 17 labels, while the x-axis steps
	/// every 2 hours with labels such as "14h".
	/// </summary>
	private void InitializeComponent()
	{
		var rootGrid = new Grid
		{
			Padding = Dimens.PaddingSm,
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
			RowSpacing = Dimens.NoSpacing
		};

		filter = new Grid
		{
			Margin = new Thickness(0, 0, 0, Dimens.MarginSm),
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
			RowSpacing = Dimens.SpacingSm
		};
		Grid.SetRow(filter, 0);

		var dateGrid = new Grid
		{
			BackgroundColor = AppColors.WhiteColor,
			ColumnSpacing = Dimens.SpacingSm,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) }
		};
		Grid.SetRow(dateGrid, 0);
		dateGrid.Children.Add(CreateDatePicker(0, "SelectedFromDate"));
		dateGrid.Children.Add(CreateDatePicker(1, "SelectedToDate"));
		filter.Children.Add(dateGrid);

		var vehicleGrid = new Grid
		{
			BackgroundColor = AppColors.WhiteColor,
			ColumnSpacing = Dimens.SpacingSm,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }
		};
		Grid.SetRow(vehicleGrid, 1);

		var vehicleCombobox = new SylaLor.Core.Widgets.VehicleCombobox { HeightRequest = Dimens.IconButtonHeightSm };
		Grid.SetRow(vehicleCombobox, 0);
		Grid.SetColumn(vehicleCombobox, 0);
		vehicleCombobox.SetBinding(ComboboxView.PlaceholderProperty, Translate("WIDGETS_LABEL_SELECTVEHICLE"));
		vehicleCombobox.SetBinding(ComboboxView.TappedCommandProperty, "SelectVehicleReportLookupCommand");
		vehicleCombobox.SetBinding(SylaLor.Core.Widgets.VehicleCombobox.TextProperty, "SelectedVehicle.PrivateCode");
		vehicleGrid.Children.Add(vehicleCombobox);

		var searchButton = new IconButton
		{
			Icon = "ic_search",
			IconBackgroundColor = AppColors.PrimaryColor,
			IconButtonHeight = Dimens.IconButtonHeightSm,
			IconButtonWidth = Dimens.IconButtonWidthSm,
			IconColor = AppColors.WhiteColor,
			IconCornerRadius = Dimens.IconCornerRadiusSm
		};
		Grid.SetRow(searchButton, 1);
		Grid.SetColumn(searchButton, 1);
		searchButton.SetBinding(IconButton.IconPressCommandProperty, "GetDataChartCommand");
		vehicleGrid.Children.Add(searchButton);
		filter.Children.Add(vehicleGrid);
		rootGrid.Children.Add(filter);

		infoChart = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Spacing = Dimens.SpacingSm,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(infoChart, 1);

		var infoFrame = new Frame
		{
			Padding = Dimens.PaddingMd,
			BackgroundColor = InfoBackgroundColor,
			CornerRadius = (float)Dimens.ButtonCornerRadiusXxs,
			HasShadow = false
		};
		infoFrame.SetBinding(VisualElement.IsVisibleProperty, "IsShowInfo");

		var infoStack = new StackLayout { Spacing = Dimens.NoSpacing };
		infoStack.Children.Add(CreatePortraitInfo());
		infoStack.Children.Add(CreateRotatedInfo());
		infoFrame.Content = infoStack;
		infoChart.Children.Add(infoFrame);

		var chartGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
			RowSpacing = Dimens.SpacingSm,
			VerticalOptions = LayoutOptions.StartAndExpand
		};

		var toolbar = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Horizontal,
			Spacing = Dimens.SpacingSm,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetRow(toolbar, 0);

		var chartTypeGroup = new RadioButtonGroupView
		{
			Margin = Dimens.MarginSm,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			Orientation = StackOrientation.Horizontal,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		chartTypeGroup.Children.Add(CreateChartTypeRadio("SplineAreaChangedCommand", "TEMPERATUREREPORTCHART_RADIO_ZONE", true));
		chartTypeGroup.Children.Add(CreateChartTypeRadio("SplineChangedCommand", "TEMPERATUREREPORTCHART_RADIO_LINE", false));
		toolbar.Children.Add(chartTypeGroup);

		var rotateButton = new IconButton
		{
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Icon = "ic_fullscreen",
			IconBackgroundColor = AppColors.PrimaryColor,
			IconButtonHeight = Dimens.IconButtonHeightXs,
			IconButtonWidth = Dimens.IconButtonWidthXs,
			IconColor = AppColors.WhiteColor,
			IconCornerRadius = 5d,
			IconSize = Dimens.ImageIconSm,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		rotateButton.SetBinding(IconButton.IconPressCommandProperty, "RotateChartCommand");
		toolbar.Children.Add(rotateButton);
		chartGrid.Children.Add(toolbar);

		chart = new SfCartesianChart
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(chart, 1);
		chart.SetBinding(SfCartesianChart.SeriesProperty, "ChartSeries");

		var trackballCreatedBehavior = new EventToCommandBehavior
		{
			EventName = "TrackballCreated",
			EventArgsConverter = new TrackballEventArgsConverter()
		};
		trackballCreatedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "TrackballCreatedCommand");
		chart.Behaviors.Add(trackballCreatedBehavior);

		chart.TrackballBehavior = new ChartTrackballBehaviorExt
		{
			ActivationMode = ChartTrackballActivationMode.TouchMove,
			ShowLine = true,
			ShowMarkers = true
		};

		var timeAxis = new DateTimeAxis
		{
			Interval = 2d,
			IntervalType = DateTimeIntervalType.Hours,
			LabelStyle = new ChartAxisLabelStyle { LabelFormat = "H'h'" }
		};
		timeAxis.SetBinding(DateTimeAxis.MinimumProperty, "SelectedFromDate");
		timeAxis.SetBinding(DateTimeAxis.MaximumProperty, "SelectedToDate");
		chart.XAxes.Add(timeAxis);

		chart.YAxes.Add(new NumericalAxis
		{
			CrossesAt = "True",
			Interval = 5d,
			Maximum = 50d,
			Minimum = -30d,
			LabelStyle = new ChartAxisLabelStyle { LabelFormat = "##.##°C" }
		});

		chart.Legend = new ChartLegend
		{
			Placement = Syncfusion.Maui.Core.LegendPlacement.Bottom,
			ToggleSeriesVisibility = true
		};
		chartGrid.Children.Add(chart);
		infoChart.Children.Add(chartGrid);
		rootGrid.Children.Add(infoChart);

		PageContent = new ContentView { Content = rootGrid };
	}

	/// <summary>
	/// Lays out the legend across both columns of row 0 and a 2x2 detail grid in row 1.
	/// </summary>
	private Grid CreatePortraitInfo()
	{
		var portraitGrid = new Grid
		{
			RowSpacing = Dimens.SpacingLg,
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
		};
		// Visibility goes through AppConverters.InverterBooleanConverter, while the rotated grid
		// binds IsRotate directly, so the two layouts are driven from the same flag.
		portraitGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRotate", converter: AppConverters.InverterBooleanConverter));

		var legendLayout = CreateLegendLayout(new DataTemplate(LoadTemperatureItemTemplate));
		Grid.SetRow(legendLayout, 0);
		Grid.SetColumn(legendLayout, 0);
		Grid.SetColumnSpan(legendLayout, 2);
		portraitGrid.Children.Add(legendLayout);

		// Draws a vertical line, 2 units wide and centred over the legend row, which is shown only
		// when IsTowBottle is true.
		var divider = new BoxView
		{
			BackgroundColor = DividerColor,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			WidthRequest = 2d
		};
		Grid.SetRow(divider, 0);
		Grid.SetColumnSpan(divider, 2);
		divider.SetBinding(VisualElement.IsVisibleProperty, "IsTowBottle");
		portraitGrid.Children.Add(divider);

		// The two 0.5-star columns split the width evenly. Items in column 0 use StartAndExpand
		// and items in column 1 use EndAndExpand, so they sit at opposite edges.
		var detailGrid = new Grid
		{
			Padding = new Thickness(Dimens.PaddingMd, 0),
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
				new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
			},
			ColumnSpacing = Dimens.SpacingSm,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
			RowSpacing = Dimens.SpacingSm
		};
		Grid.SetRow(detailGrid, 1);
		Grid.SetColumnSpan(detailGrid, 2);

		AddInfoItem(detailGrid, 0, 0, LayoutOptions.StartAndExpand, "ic_timer", CreateTimeLabel());
		// The format "{0:0.#}" keeps at most one decimal: 42.36 shows as "42.4 km/h" and 40 shows
		// as "40 km/h".
		AddInfoItem(detailGrid, 0, 1, LayoutOptions.EndAndExpand, "ic_speedgause", CreateBoundLabel("CurrentChartDisplay.VelocityGPS", "{0:0.#} km/h"));
		AddInfoItem(detailGrid, 1, 0, LayoutOptions.StartAndExpand, "ic_engine", CreateEngineLabel());
		AddInfoItem(detailGrid, 1, 1, LayoutOptions.EndAndExpand, "ic_route", CreateBoundLabel("CurrentChartDisplay.Km", "{0:0.#} km"));
		portraitGrid.Children.Add(detailGrid);

		return portraitGrid;
	}

	/// <summary>
	/// Stacks the legend above a single-column list of the same four details in four rows.
	/// </summary>
	private Grid CreateRotatedInfo()
	{
		var rotatedGrid = new Grid
		{
			RowSpacing = Dimens.SpacingLg,
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
		};
		rotatedGrid.SetBinding(VisualElement.IsVisibleProperty, "IsRotate");

		var legendGrid = new Grid
		{
			RowSpacing = Dimens.SpacingLg,
			RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Star) }
		};
		Grid.SetRow(legendGrid, 0);

		var legendLayout = CreateLegendLayout(new DataTemplate(LoadRotatedTemperatureItemTemplate));
		Grid.SetRow(legendLayout, 0);
		Grid.SetRowSpan(legendLayout, 2);
		legendGrid.Children.Add(legendLayout);

		// Draws a horizontal line, 2 units tall and centred vertically across both legend rows.
		var divider = new BoxView
		{
			BackgroundColor = DividerColor,
			HeightRequest = 2d,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetRow(divider, 0);
		Grid.SetRowSpan(divider, 2);
		divider.SetBinding(VisualElement.IsVisibleProperty, "IsTowBottle");
		legendGrid.Children.Add(divider);
		rotatedGrid.Children.Add(legendGrid);

		var detailGrid = new Grid
		{
			Padding = new Thickness(Dimens.PaddingMd, 0),
			ColumnSpacing = Dimens.SpacingSm,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			RowSpacing = Dimens.SpacingSm
		};
		Grid.SetRow(detailGrid, 1);

		AddInfoItem(detailGrid, 0, 0, LayoutOptions.FillAndExpand, "ic_timer", CreateTimeLabel());
		AddInfoItem(detailGrid, 1, 0, LayoutOptions.FillAndExpand, "ic_speedgause", CreateBoundLabel("CurrentChartDisplay.VelocityGPS", "{0:0.#} km/h"));
		AddInfoItem(detailGrid, 2, 0, LayoutOptions.FillAndExpand, "ic_engine", CreateEngineLabel());
		AddInfoItem(detailGrid, 3, 0, LayoutOptions.FillAndExpand, "ic_route", CreateBoundLabel("CurrentChartDisplay.Km", "{0:0.#} km"));
		rotatedGrid.Children.Add(detailGrid);

		return rotatedGrid;
	}

	/// <summary>
	/// The column argument picks the left or right half of dateGrid. Both pickers share
	/// DateSelectedCommand, and datePath decides which view-model property receives the chosen
	/// DateTime.
	/// </summary>
	private static DatePickerView CreateDatePicker(int column, string datePath)
	{
		var datePicker = new DatePickerView
		{
			BorderColor = AppColors.TextPlaceHolderColor,
			CornerRadius = Dimens.DateTimeCornerRadiusSm,
			DatePickerHeight = Dimens.IconButtonHeightSm,
			DatePickerType = DatePickerType.DateTime,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			IconColor = AppColors.PrimaryColor,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetRow(datePicker, 0);
		Grid.SetColumn(datePicker, column);
		datePicker.SetBinding(DatePickerView.DateSelectedCommandProperty, "DateSelectedCommand");
		datePicker.SetBinding(DatePickerView.DateTimeProperty, datePath);
		return datePicker;
	}

	/// <summary>
	/// Creates a wrapping flex layout with one templated child per ListTemperature item. Both info
	/// layouts use it, each with its own item template.
	/// </summary>
	private static FlexLayout CreateLegendLayout(DataTemplate itemTemplate)
	{
		var legendLayout = new FlexLayout
		{
			JustifyContent = FlexJustify.SpaceEvenly,
			Wrap = FlexWrap.Wrap
		};
		legendLayout.SetBinding(BindableLayout.ItemsSourceProperty, "ListTemperature");
		BindableLayout.SetItemTemplate(legendLayout, itemTemplate);
		return legendLayout;
	}

	/// <summary>
	/// Binding the parameter to "." passes the radio's binding context as the command parameter. A
	/// false isChecked leaves the radio's default state, so only the zone radio starts checked.
	/// </summary>
	private static RadioButtonView CreateChartTypeRadio(string commandPath, string textKey, bool isChecked)
	{
		var radio = new RadioButtonView();
		radio.SetBinding(RadioButtonView.ClickCommandProperty, commandPath);
		radio.SetBinding(RadioButtonView.CommandParameterProperty, ".");
		if (isChecked)
		{
			radio.IsChecked = true;
		}
		radio.SetBinding(RadioButtonView.TextProperty, Translate(textKey));
		return radio;
	}

	/// <summary>
	/// Places the icon and the label side by side in the given cell. The horizontalOptions argument
	/// sets how the pair aligns within that cell.
	/// </summary>
	private static void AddInfoItem(Grid grid, int row, int column, LayoutOptions horizontalOptions, string icon, View label)
	{
		var item = new StackLayout
		{
			HorizontalOptions = horizontalOptions,
			Orientation = StackOrientation.Horizontal,
			Spacing = Dimens.SpacingSm
		};
		Grid.SetRow(item, row);
		Grid.SetColumn(item, column);
		item.Children.Add(new ImageIcon
		{
			IconColor = AppColors.PrimaryColor,
			IconSize = Dimens.ImageIconSm,
			Source = icon
		});
		item.Children.Add(label);
		grid.Children.Add(item);
	}

	private static CustomLabel CreateTimeLabel()
	{
		var label = new CustomLabel { TextColor = AppColors.PrimaryColor };
		label.SetBinding(Label.TextProperty, new Binding("CurrentChartDisplay.Time", converter: AppConverters.DateTimeConverter));
		return label;
	}

	private static CustomLabel CreateBoundLabel(string path, string stringFormat)
	{
		var label = new CustomLabel { TextColor = AppColors.PrimaryColor };
		label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
		return label;
	}

	/// <summary>
	/// Sets no binding here, so the label's text comes from ContentKey alone.
	/// </summary>
	private static CustomLabel CreateEngineLabel()
	{
		return new CustomLabel
		{
			ContentKey = "TEMPERATUREREPORTCHART_TURNON_ENGINE",
			TextColor = AppColors.PrimaryColor
		};
	}

	/// <summary>
	/// Calls TranslateExtension directly with a null service provider, giving code-built views the
	/// same localization binding the XAML markup would produce.
	/// </summary>
	private static BindingBase Translate(string key)
	{
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
	}
}
