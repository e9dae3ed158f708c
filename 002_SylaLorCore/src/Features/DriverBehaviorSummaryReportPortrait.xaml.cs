/*
 * Builds the portrait driver-behavior report in code as a two-row grid. The top row pairs a
 * caption and four colored legend rows with a doughnut chart that shows the total in its center.
 * The bottom row holds a data grid with six template columns. Apart from the total, the bindings
 * resolve against the inherited BindingContext.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using Syncfusion.Maui.Charts;
using Syncfusion.Maui.DataGrid;

namespace SylaLor.Core.Features;

public partial class DriverBehaviorSummaryReportPortrait : ContentView
{
	/// <summary>
	/// Reuses any name scope already attached, so that both this view and dataGrid can be looked up
	/// by name.
	/// </summary>
	private void InitializeComponent()
	{
		var nameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new Microsoft.Maui.Controls.Internals.NameScope();
		Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("this", this);
		StyleId ??= "this";
		this.@this = this;

		var rootGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)
			},
			RowSpacing = Dimens.SpacingSm
		};

		var summaryGrid = new Grid
		{
			BackgroundColor = AppColors.WhiteColor,
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star)
			},
			ColumnSpacing = Dimens.NoSpacing,
			HeightRequest = GpsDimens.BehaviorChartHeightPortrait
		};
		Grid.SetRow(summaryGrid, 0);

		var legendStack = new StackLayout
		{
			Orientation = StackOrientation.Vertical,
			Spacing = Dimens.SpacingMd,
			Children =
			{
				CreateLegendRow(Color.FromRgb(234, 84, 85), "DRIVER_BEHAVIOR_TOTAL_DOZE", "TotalDoze"),
				CreateLegendRow(Color.FromRgb(44, 116, 179), "DRIVER_BEHAVIOR_TOTAL_USINGPHONE", "TotalUsingPhone"),
				CreateLegendRow(Color.FromRgb(255, 178, 107), "DRIVER_BEHAVIOR_TOTAL_DISTRACT", "TotalDistract"),
				CreateLegendRow(Color.FromRgb(3, 201, 136), "DRIVER_BEHAVIOR_TOTAL_SMOKING", "TotalSmoking")
			}
		};

		var summaryStack = new StackLayout
		{
			Margin = (Thickness)((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new EdgeInsetsExtension { Left = Dimens.MarginSm }).ProvideValue(null),
			Orientation = StackOrientation.Vertical,
			Spacing = Dimens.SpacingLg,
			Children =
			{
				CreateCaptionLabel("DRIVER_BEHAVIOR_VIOLATE_SUMMARY", Dimens.FontSizeLg),
				legendStack
			}
		};
		Grid.SetColumn(summaryStack, 0);
		summaryGrid.Children.Add(summaryStack);

		var totalLabel = new CustomLabel
		{
			FontSize = Dimens.FontSizeXl,
			HorizontalOptions = LayoutOptions.Center,
			Style = PelleNix.Core.Styles.Styles.BoldText,
			TextColor = AppColors.PrimaryColor,
			VerticalOptions = LayoutOptions.Center
		};
		totalLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.TotalViolate", source: this));

		var centerStack = new StackLayout
		{
			Spacing = 5,
			Children =
			{
				totalLabel,
				CreateCaptionLabel("DRIVER_BEHAVIOR_VIOLATE", Dimens.FontSizeMd)
			}
		};

		var series = new DoughnutSeries
		{
			InnerRadius = 0.6,
			XBindingPath = "Name",
			YBindingPath = "Value",
			CenterView = centerStack
		};
		series.SetBinding(ChartSeries.ItemsSourceProperty, "ChartData");
		series.SetBinding(ChartSeries.PaletteBrushesProperty, "CustomBrushes");

		var chart = new SfCircularChart
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetColumn(chart, 1);
		chart.Series.Add(series);
		summaryGrid.Children.Add(chart);

		rootGrid.Children.Add(summaryGrid);

		var tableStack = new StackLayout
		{
			BackgroundColor = AppColors.WhiteColor,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Spacing = Dimens.NoSpacing,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(tableStack, 1);

		var perVehicleLabel = CreateCaptionLabel("DRIVER_BEHAVIOR_VIOLATE_PER_VEHICLE", Dimens.FontSizeLg);
		perVehicleLabel.Margin = Dimens.MarginSm;
		tableStack.Children.Add(perVehicleLabel);

		dataGrid = new SfDataGrid
		{
			AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
			ColumnWidthMode = ColumnWidthMode.FitByCell,
			GridLinesVisibility = GridLinesVisibility.None,
			HeaderGridLinesVisibility = GridLinesVisibility.None,
			HeaderRowHeight = Dimens.MarginXl,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			SelectionMode = DataGridSelectionMode.None,
			VerticalOptions = LayoutOptions.FillAndExpand,
			DefaultStyle = new DataGridStyle
			{
				GridLineColor = AppColors.TextPlaceHolderColor,
				GridLineStrokeThickness = 3f,
				HeaderRowBackground = new SolidColorBrush(Color.FromRgb(225, 239, 255)),
				HeaderRowTextColor = AppColors.BlackColor
			}
		};
		nameScope.RegisterName("dataGrid", dataGrid);
		dataGrid.StyleId ??= "dataGrid";
		dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "ListDataSearch");

		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.Fill, LoadHeaderTemplate1, LoadCellTemplate1));
		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.Fill, LoadHeaderTemplate2, LoadCellTemplate2));
		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.Fill, LoadHeaderTemplate3, LoadCellTemplate3));
		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.FitByCell, LoadHeaderTemplate4, LoadCellTemplate4));
		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.FitByCell, LoadHeaderTemplate5, LoadCellTemplate5));
		dataGrid.Columns.Add(CreateTemplateColumn(ColumnWidthMode.FitByCell, LoadHeaderTemplate6, LoadCellTemplate6));

		tableStack.Children.Add(dataGrid);
		rootGrid.Children.Add(tableStack);

		Content = rootGrid;
	}

	private static CustomLabel CreateCaptionLabel(string contentKey, double fontSize)
	{
		var label = new CustomLabel
		{
			FontSize = fontSize,
			HorizontalOptions = LayoutOptions.Start,
			TextColor = AppColors.PrimaryColor,
			VerticalOptions = LayoutOptions.Start
		};
		// The caption is given as a content key rather than as literal text.
		label.SetValue(CustomLabel.ContentKeyProperty, contentKey);
		return label;
	}

	private static StackLayout CreateLegendRow(Color color, string translateKey, string valuePath)
	{
		var marker = new Frame
		{
			Padding = Dimens.NoPadding,
			BackgroundColor = color,
			CornerRadius = GpsDimens.BehaviorChartLegendCornerRadius,
			HeightRequest = GpsDimens.BehaviorChartLegendHeightPortrait,
			VerticalOptions = LayoutOptions.Center,
			WidthRequest = GpsDimens.BehaviorChartLegendHeightPortrait
		};

		var titleSpan = new Span();
		// The translated title and the bound count share one label, so each legend row reads as a
		// title followed by its value.
		titleSpan.SetBinding(Span.TextProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<BindingBase>)new TranslateExtension { Text = translateKey }).ProvideValue(null));

		var valueSpan = new Span();
		valueSpan.SetBinding(Span.TextProperty, valuePath);

		var formattedText = new FormattedString();
		formattedText.Spans.Add(titleSpan);
		formattedText.Spans.Add(valueSpan);

		var label = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.Start,
			HorizontalTextAlignment = TextAlignment.Start,
			VerticalOptions = LayoutOptions.Center,
			FormattedText = formattedText
		};

		return new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Spacing = Dimens.SpacingSm,
			Children = { marker, label }
		};
	}

	/// <summary>
	/// The grid calls each factory whenever it needs a header or a cell.
	/// </summary>
	private static DataGridTemplateColumn CreateTemplateColumn(ColumnWidthMode widthMode, Func<object> loadHeader, Func<object> loadCell)
	{
		return new DataGridTemplateColumn
		{
			CellTextAlignment = TextAlignment.Center,
			ColumnWidthMode = widthMode,
			HeaderTemplate = new DataTemplate(loadHeader),
			CellTemplate = new DataTemplate(loadCell)
		};
	}
}
