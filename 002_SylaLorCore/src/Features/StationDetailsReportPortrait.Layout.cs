/*
 * Builds the station details report view in code, with a summary row on top and, below it, either
 * an empty notice or a table with a ten-row on-demand pager. The table's rows come from the
 * pager's PagedSource, which the pager's loading handler fills. The page count is bound to the
 * view model's PageCount. The time-in, time-out, name and period columns can be hidden through the
 * SettingColumns binding.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Converters;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

public partial class StationDetailsReportPortrait : ContentView
{
    private StationDetailsReportPortrait root;
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    /// <summary>
    /// The empty notice and the table share row 1 and are toggled by opposite converters on
    /// ListDatas, so only one of them shows at a time.
    /// </summary>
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
            RowSpacing = Dimens.NoSpacing
        };

        var summaryView = new SummaryLabelView
        {
            Padding = new Thickness(Dimens.PaddingSm, 0)
        };
        Grid.SetRow(summaryView, 0);
        summaryView.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        layout.Children.Add(summaryView);

        var emptyView = new SylaLor.Core.Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(emptyView, 1);
        emptyView.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
        layout.Children.Add(emptyView);

        var contentGrid = new Grid
        {
            Margin = new Thickness(0, 0, 0, Dimens.MarginSm),
            RowSpacing = Dimens.SpacingXs,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = new GridLength(70d) }
            }
        };
        Grid.SetRow(contentGrid, 1);
        contentGrid.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));

        dataPager = new SfDataPager
        {
            StyleId = "dataPager",
            HorizontalOptions = LayoutOptions.Fill,
            NumericButtonsGenerateMode = DataPagerNumericButtonsGenerateMode.Auto,
            PageSize = 10,
            UseOnDemandPaging = true,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        Grid.SetRow(dataPager, 1);
        dataPager.OnDemandLoading += DataPager_OnDemandLoading;
        dataPager.SetBinding(SfDataPager.PageCountProperty, new Binding("PageCount"));
        contentGrid.Children.Add(dataPager);

        dataGrid = new SfDataGrid
        {
            StyleId = "dataGrid",
            AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
            ColumnWidthMode = ColumnWidthMode.Fill,
            GridLinesVisibility = GridLinesVisibility.None,
            HeaderGridLinesVisibility = GridLinesVisibility.None,
            SelectionMode = DataGridSelectionMode.None,
            DefaultStyle = new DataGridStyle
            {
                GridLineColor = AppColors.TextPlaceHolderColor,
                GridLineStrokeThickness = 3f,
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

        var timeInStationColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        timeInStationColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_TIMEINSTATION"));
        timeInStationColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("STATIONDETAILS_LABEL_TIMEINSTATION"));
        timeInStationColumn.CellTemplate = new DataTemplate(CreateTimeInStationCell);
        dataGrid.Columns.Add(timeInStationColumn);

        var timeOutStationColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        timeOutStationColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_TIMEOUTSTATION"));
        timeOutStationColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("STATIONDETAILS_LABEL_TIMEOUTSTATION"));
        timeOutStationColumn.CellTemplate = new DataTemplate(CreateTimeOutStationCell);
        dataGrid.Columns.Add(timeOutStationColumn);

        var nameColumn = new DataGridTextColumn
        {
            CellTextAlignment = TextAlignment.Center,
            MappingName = "Name"
        };
        nameColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_NAME"));
        nameColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("STATIONDETAILS_LABEL_NAME"));
        dataGrid.Columns.Add(nameColumn);

        var periodColumn = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0",
            MappingName = "PeriodInOutStation"
        };
        periodColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_PERIODINOUTSTATION"));
        periodColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("STATIONDETAILS_LABEL_PERIODINOUTSTATION"));
        dataGrid.Columns.Add(periodColumn);

        var routeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        routeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_ROUTE"));
        routeColumn.CellTemplate = new DataTemplate(CreateRouteCell);
        dataGrid.Columns.Add(routeColumn);

        var linkVideoColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        linkVideoColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_LINKVIDEO"));
        linkVideoColumn.CellTemplate = new DataTemplate(CreateLinkVideoCell);
        dataGrid.Columns.Add(linkVideoColumn);

        contentGrid.Children.Add(dataGrid);
        layout.Children.Add(contentGrid);

        Content = layout;
    }

    private static BindingBase Translate(string key)
    {
        // Header text comes from the translate extension's binding for the key, not from fixed
        // text.
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// The column key doubles as the header key. Route and video columns get no such binding, so
    /// user settings cannot hide them.
    /// </summary>
    private static Binding ColumnVisibility(string columnKey)
    {
        return new Binding("SettingColumns", converter: GpsConverters.ReportShowHideColumnConverter, converterParameter: columnKey);
    }
}
