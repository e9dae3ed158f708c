/*
 * Builds the fleet fuel totals table: a paged grid with on-demand pages of ten rows cut from the
 * view model's ListDatas. The header text of each column is bound to a translated key. Columns
 * that can be hidden follow SettingColumns. The summary, the empty view and the table all switch
 * on whether ListDatas has data.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

/// <summary>
/// The fleet fuel totals: one row a vehicle, ten a page, under the report's totals. A row's dates
/// open its detail; its detail cell opens the vehicle's daily fuel summary.
/// </summary>
public partial class FuelSummariesTotalPortrait
{
    private FuelSummariesTotalPortrait root;
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    public FuelSummariesTotalPortrait()
    {
        InitializeComponent();
    }

    private FuelSummariesTotalViewModel ViewModel => BindingContext as FuelSummariesTotalViewModel;

    /// <summary>
    /// The grid shows the pager's PagedSource, and the pager's page count is bound to PageCount.
    /// </summary>
    private void InitializeComponent()
    {
        root = this;
        dataPager = new SfDataPager { NumericButtonsGenerateMode = DataPagerNumericButtonsGenerateMode.Auto, PageSize = 10, UseOnDemandPaging = true };
        dataPager.OnDemandLoading += DataPager_OnDemandLoading;
        dataPager.SetBinding(SfDataPager.PageCountProperty, "PageCount");

        dataGrid = new SfDataGrid
        {
            AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
            ColumnWidthMode = ColumnWidthMode.FitByCell,
            GridLinesVisibility = GridLinesVisibility.Both,
            HeaderGridLinesVisibility = GridLinesVisibility.Both,
            SelectionMode = DataGridSelectionMode.None,
            DefaultStyle = new DataGridStyle
            {
                GridLineColor = AppColors.TextPlaceHolderColor,
                GridLineStrokeThickness = 3,
                HeaderRowBackground = AppColors.PrimaryColor,
                HeaderRowTextColor = AppColors.WhiteColor
            }
        };
        dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding(nameof(SfDataPager.PagedSource), source: dataPager));

        AddColumn(new DataGridTextColumn { Width = GpsDimens.STTWidth, MappingName = "OrderNumber" }, "COMMON_REPORT_ROWNUMBER", false);
        AddColumn(new DataGridTemplateColumn { CellTemplate = new DataTemplate(LoadDataTemplate) }, "FUELSUMMARIESTOTAL_LABEL_DATE", false);
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumFirstLits" }, "FUELSUMMARIES_LABEL_FIRTLITS");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumPourTotal" }, "FUELSUMMARIES_LABEL_LITERSOFPOUR");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumSuckTotal" }, "FUELSUMMARIES_LABEL_LITERSOFSUCTION");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumLastLits" }, "FUELSUMMARIES_LABEL_LASTLITS");
        AddColumn(new DataGridNumericColumn { Format = "N0", MappingName = "SumPourCount" }, "FUELSUMMARIES_LABEL_NUMBEROFPOUR");
        AddColumn(new DataGridNumericColumn { Format = "N0", MappingName = "SumSuckCount" }, "FUELSUMMARIES_LABEL_NUMBEROFSUCTION");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumLiterConsumable" }, "FUELSUMMARIES_LABEL_LITSCONSUMABLE");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumTotalKmGps" }, "FUELSUMMARIES_LABEL_TOTALKMGPS");
        AddColumn(new DataGridNumericColumn { Format = "N0", MappingName = "SumMinuteOfMachineOn" }, "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON");
        AddColumn(new DataGridNumericColumn { Format = "N0", MappingName = "SumActivityTime" }, "FUELSUMMARIES_LABEL_ACTIVITYTIME");
        AddColumn(new DataGridNumericColumn { Format = "N0", MappingName = "SumMinuteOfMachineOnStop" }, "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumNormsOfGasonline" }, "FUELSUMMARIES_LABEL_QUOTAREGULATIONS");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumRealNormsOfGasonline" }, "FUELSUMMARIES_LABEL_QUOTAREALITY_KM");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumRealNormsOfGasMachineOn" }, "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON");
        AddColumn(new DataGridNumericColumn { Format = "0.##", MappingName = "SumRealNormsOfGasonlineMachineOn" }, "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP");
        AddColumn(new DataGridTemplateColumn { CellTemplate = CreateDetailTemplate() }, "KPI_REPORT_LABEL_DETAIL", false);

        var summary = new SummaryLabelView { Padding = new Thickness(Dimens.PaddingSm, 0) };
        summary.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        var emptyView = new EmptyView { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
        emptyView.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
        var table = new Grid { RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(new GridLength(70)) }, RowSpacing = Dimens.SpacingXs, Margin = new Thickness(0, 0, 0, Dimens.MarginSm) };
        table.SetBinding(IsVisibleProperty, new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        table.Add(dataGrid, 0, 0);
        table.Add(dataPager, 0, 1);

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }, RowSpacing = Dimens.SpacingSm, Padding = new Thickness(Dimens.PaddingSm, 0) };
        layout.Add(summary, 0, 0);
        layout.Add(emptyView, 0, 1);
        layout.Add(table, 0, 1);
        Content = layout;
    }

    /// <summary>
    /// Adds a centred column headed by the key; a column the user may hide follows its setting.
    /// </summary>
    private void AddColumn(DataGridColumn column, string key, bool canHide = true)
    {
        // Every column is centred, whatever its type.
        column.CellTextAlignment = TextAlignment.Center;
        // The header binds to the translated text for the key.
        column.SetBinding(DataGridColumn.HeaderTextProperty, ((IMarkupExtension<BindingBase>)new PelleNix.Localization.TranslateExtension { Text = key }).ProvideValue(null));
        if (canHide)
        {
            // The key is passed as the converter parameter, and the converter decides the column's
            // visibility from SettingColumns.
            column.SetBinding(DataGridColumn.VisibleProperty, new Binding("SettingColumns", converter: GpsConverters.ReportShowHideColumnConverter, converterParameter: key));
        }
        dataGrid.Columns.Add(column);
    }

    private void DataPager_OnDemandLoading(object sender, OnDemandLoadingEventArgs e)
    {
        // Before the view model has data, no page is loaded.
        if (ViewModel?.ListDatas != null)
        {
            // Cuts one page from the full list. For example, StartIndex 20 with PageSize 10 loads
            // items 20 to 29.
            dataPager.LoadDynamicItems(e.StartIndex, ViewModel.ListDatas.Skip(e.StartIndex).Take(e.PageSize));
            // Clears the pager's cache, so later pages are cut again from the current ListDatas.
            dataPager.PagedSource.ResetCache();
        }
    }
}
