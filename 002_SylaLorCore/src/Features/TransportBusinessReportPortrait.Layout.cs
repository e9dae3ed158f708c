/*
 * Builds the report view in code: a summary row above a grid fed by a 10-row on-demand pager, or
 * the empty view when ListDatas has no rows. Header texts follow the language, and most columns
 * hide according to SettingColumns.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;
public partial class TransportBusinessReportPortrait : ContentView
{
    /// <summary>
    /// Each cell template receives this instance as its root, so template bindings can reach the
    /// page's view model.
    /// </summary>
    private TransportBusinessReportPortrait root;
    /// <summary>
    /// Its PagedSource feeds the grid, and each page request goes to DataPager_OnDemandLoading.
    /// </summary>
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    /// <summary>
    /// The grid and pager show only when ListDatas has rows; otherwise the empty view fills row 1.
    /// </summary>
    private void InitializeComponent()
    {
        root = this;

        var layoutGrid = new Grid
        {
            RowSpacing = Dimens.SpacingSm,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };

        var summaryLabelView = new SummaryLabelView
        {
            Padding = (Thickness)((IMarkupExtension)new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }).ProvideValue(null)
        };
        Grid.SetRow(summaryLabelView, 0);
        summaryLabelView.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        layoutGrid.Children.Add(summaryLabelView);

        var emptyView = new EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(emptyView, 1);
        emptyView.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
        layoutGrid.Children.Add(emptyView);

        var contentGrid = new Grid
        {
            RowSpacing = Dimens.SpacingXs,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = new GridLength(70) }
            }
        };
        Grid.SetRow(contentGrid, 1);
        contentGrid.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));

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
        contentGrid.Children.Add(dataPager);

        dataGrid = new SfDataGrid
        {
            AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
            ColumnWidthMode = ColumnWidthMode.FitByCell,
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

        var orderNumberColumn = new DataGridTextColumn
        {
            Width = GpsDimens.STTWidth,
            CellTextAlignment = TextAlignment.Center,
            MappingName = "OrderNumber"
        };
        orderNumberColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("COMMON_REPORT_ROWNUMBER"));
        dataGrid.Columns.Add(orderNumberColumn);

        var startAddressColumn = new DataGridTemplateColumn
        {
            Width = 230,
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new StartAddressCellTemplate { root = this }.LoadDataTemplate)
        };
        startAddressColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_STARTADDRESS"));
        startAddressColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_STARTADDRESS"));
        dataGrid.Columns.Add(startAddressColumn);

        var endAddressColumn = new DataGridTemplateColumn
        {
            Width = 230,
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new EndAddressCellTemplate { root = this }.LoadDataTemplate)
        };
        endAddressColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_ENDADDRESS"));
        endAddressColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_ENDADDRESS"));
        dataGrid.Columns.Add(endAddressColumn);

        var startTimeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new StartTimeCellTemplate { root = this }.LoadDataTemplate)
        };
        startTimeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_STARTTIME"));
        startTimeColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_STARTTIME"));
        dataGrid.Columns.Add(startTimeColumn);

        var endTimeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new EndTimeCellTemplate { root = this }.LoadDataTemplate)
        };
        endTimeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_ENDTIME"));
        endTimeColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_ENDTIME"));
        dataGrid.Columns.Add(endTimeColumn);

        var totalTimeColumn = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0",
            MappingName = "TotalTime"
        };
        totalTimeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_TOTALTIME"));
        totalTimeColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_TOTALTIME"));
        dataGrid.Columns.Add(totalTimeColumn);

        var totalKmGpsColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new TotalKmGpsCellTemplate { root = this }.LoadDataTemplate)
        };
        totalKmGpsColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_TOTALKMGPS"));
        totalKmGpsColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_TOTALKMGPS"));
        dataGrid.Columns.Add(totalKmGpsColumn);

        var kmCoColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new KmCoCellTemplate { root = this }.LoadDataTemplate)
        };
        kmCoColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_KMCO"));
        dataGrid.Columns.Add(kmCoColumn);

        var fuelConsumeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new FuelConsumeCellTemplate { root = this }.LoadDataTemplate)
        };
        fuelConsumeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_FUELCONSUME"));
        fuelConsumeColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_FUELCONSUME"));
        dataGrid.Columns.Add(fuelConsumeColumn);

        var quotaFuelColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new QuotaFuelCellTemplate { root = this }.LoadDataTemplate)
        };
        quotaFuelColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_QUOTAFUEL"));
        dataGrid.Columns.Add(quotaFuelColumn);

        var quotaFuelConsumeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new QuotaFuelConsumeCellTemplate { root = this }.LoadDataTemplate)
        };
        quotaFuelConsumeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME"));
        quotaFuelConsumeColumn.SetBinding(DataGridColumn.VisibleProperty, ColumnVisibility("TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME"));
        dataGrid.Columns.Add(quotaFuelConsumeColumn);

        var routeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new RouteCellTemplate { root = this }.LoadDataTemplate)
        };
        routeColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("STATIONDETAILS_LABEL_ROUTE"));
        dataGrid.Columns.Add(routeColumn);

        var imageColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            CellTemplate = new DataTemplate(new ImageCellTemplate { root = this }.LoadDataTemplate)
        };
        imageColumn.SetBinding(DataGridColumn.HeaderTextProperty, Translate("TRANSPORTBUSSINESS_LABEL_IMAGE"));
        dataGrid.Columns.Add(imageColumn);

        contentGrid.Children.Add(dataGrid);
        layoutGrid.Children.Add(contentGrid);

        Content = layoutGrid;
    }

    /// <summary>
    /// Runs TranslateExtension in code, with no service provider, to get a header-text binding for
    /// the key.
    /// </summary>
    private static BindingBase Translate(string key)
    {
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// Columns without this binding always stay visible, whatever the user's settings say.
    /// </summary>
    private static Binding ColumnVisibility(string key)
    {
        return new Binding("SettingColumns", converter: GpsConverters.ReportShowHideColumnConverter, converterParameter: key);
    }
}
