/*
 * Builds the temperature report in code: the summary and paged grid show when ListDatas has data,
 * and the empty view shows otherwise. The grid takes its rows from the on-demand pager's
 * PagedSource.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;
using static SylaLor.Core.Styles.GpsConverters;

namespace SylaLor.Core.Features;

public partial class TemperatureReportPortrait : ContentView
{
	public TemperatureReportPortrait()
	{
		InitializeComponent();
	}

	private static BindingBase Translate(string key)
	{
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
	}

	private static Binding ColumnVisibility(string columnKey)
	{
		// Passes the column's header key to the converter along with SettingColumns, which decides
		// whether that column shows.
		return new Binding("SettingColumns", converter: ReportShowHideColumnConverter, converterParameter: columnKey);
	}

	private void InitializeComponent()
	{
		root = this;

		var layout = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)
			},
			RowSpacing = Dimens.SpacingSm
		};

		var summaryLabel = new SummaryLabelView
		{
			Padding = new Thickness(Dimens.PaddingSm, 0)
		};
		Grid.SetRow(summaryLabel, 0);
		summaryLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));
		layout.Children.Add(summaryLabel);

		var emptyView = new EmptyView
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetRow(emptyView, 1);
		emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
		layout.Children.Add(emptyView);

		var tableLayout = new Grid
		{
			Margin = new Thickness(0, 0, 0, Dimens.MarginSm),
			RowSpacing = Dimens.SpacingXs,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Star),
				new RowDefinition(new GridLength(70))
			}
		};
		Grid.SetRow(tableLayout, 1);
		tableLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));

		dataPager = new SfDataPager
		{
			HorizontalOptions = LayoutOptions.Fill,
			NumericButtonsGenerateMode = DataPagerNumericButtonsGenerateMode.Auto,
			PageSize = 10,
			UseOnDemandPaging = true,
			VerticalOptions = LayoutOptions.EndAndExpand
		};
		Grid.SetRow(dataPager, 1);
		dataPager.OnDemandLoading += DataPager_OnDemandLoading;
		dataPager.SetBinding(SfDataPager.PageCountProperty, new Binding("PageCount"));
		tableLayout.Children.Add(dataPager);

		dataGrid = new SfDataGrid
		{
			AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
			ColumnWidthMode = ColumnWidthMode.Auto,
			GridLinesVisibility = GridLinesVisibility.None,
			HeaderGridLinesVisibility = GridLinesVisibility.None,
			SelectionMode = DataGridSelectionMode.None,
			DefaultStyle = new DataGridStyle
			{
				GridLineColor = AppColors.TextPlaceHolderColor,
				GridLineStrokeThickness = 3,
				HeaderRowBackground = AppColors.PrimaryColor,
				HeaderRowTextColor = AppColors.WhiteColor
			}
		};
		Grid.SetRow(dataGrid, 0);
		dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("PagedSource", source: dataPager));

		var rowNumberColumn = new DataGridTextColumn
		{
			Width = GpsDimens.STTWidth,
			CellTextAlignment = TextAlignment.Center,
			MappingName = "OrderNumber"
		};
		rowNumberColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("COMMON_REPORT_ROWNUMBER"));
		dataGrid.Columns.Add(rowNumberColumn);

		var startDateColumn = new DataGridTemplateColumn
		{
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new StartDateCellTemplate { root = this }.LoadDataTemplate)
		};
		startDateColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_STARTDATE"));
		dataGrid.Columns.Add(startDateColumn);

		var endDateColumn = new DataGridTemplateColumn
		{
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new EndDateCellTemplate { root = this }.LoadDataTemplate)
		};
		endDateColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_ENDDATE"));
		endDateColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TEMPERATUREREPORT_LABEL_ENDDATE"));
		dataGrid.Columns.Add(endDateColumn);

		var distanceColumn = new DataGridTemplateColumn
		{
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new DistanceCellTemplate { root = this }.LoadDataTemplate)
		};
		distanceColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_KM"));
		distanceColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TEMPERATUREREPORT_LABEL_KM"));
		dataGrid.Columns.Add(distanceColumn);

		var temperatureColumn = new DataGridNumericColumn
		{
			CellTextAlignment = TextAlignment.Center,
			Format = "N0",
			MappingName = "Temperature"
		};
		temperatureColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_TEMPERATURE"));
		dataGrid.Columns.Add(temperatureColumn);

		var sensorColumn = new DataGridNumericColumn
		{
			CellTextAlignment = TextAlignment.Center,
			Format = "N0",
			MappingName = "NumberOfSensorsSTR"
		};
		sensorColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_SENSOR"));
		dataGrid.Columns.Add(sensorColumn);

		var startAddressColumn = new DataGridTemplateColumn
		{
			Width = 230,
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new StartAddressCellTemplate { root = this }.LoadDataTemplate)
		};
		startAddressColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_STARTADDRESS"));
		startAddressColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TEMPERATUREREPORT_LABEL_STARTADDRESS"));
		dataGrid.Columns.Add(startAddressColumn);

		var endAddressColumn = new DataGridTemplateColumn
		{
			Width = 230,
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new EndAddressCellTemplate { root = this }.LoadDataTemplate)
		};
		endAddressColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_ENDADDRESS"));
		endAddressColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TEMPERATUREREPORT_LABEL_ENDADDRESS"));
		dataGrid.Columns.Add(endAddressColumn);

		var chartColumn = new DataGridTemplateColumn
		{
			CellTextAlignment = TextAlignment.Center,
			CellTemplate = new DataTemplate(new ChartCellTemplate { root = this }.LoadDataTemplate)
		};
		chartColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TEMPERATUREREPORT_LABEL_TOCHART"));
		dataGrid.Columns.Add(chartColumn);

		tableLayout.Children.Add(dataGrid);
		layout.Children.Add(tableLayout);

		Content = layout;
	}
}
