/*
 * Builds an activity-details report view in code: a summary label, an empty-state view and a paged
 * data grid. The summary and grid show when the view model's ListDatas has data, and the empty
 * view shows otherwise. The pager loads pages on demand, ten rows each, and the grid displays the
 * pager's PagedSource.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ActivityDetailsPortrait : ContentView
{
    private ActivityDetailsPortrait root;
    private SfDataPager dataPager;
    private SfDataGrid dataGrid;

    // Parameterless constructor for XAML, but will throw if used accidentally
    public ActivityDetailsPortrait()
    {
        throw new InvalidOperationException("ActivityDetailsPortrait requires a ViewModel instance.");
    }

    public ActivityDetailsPortrait(ActivityDetailsViewModel vm)
    {
        // Must run before the next lines, because it creates the dataPager that they configure.
        InitializeComponent();
        BindingContext = vm;
        dataPager.PageDataSource = vm.DataSources;
        vm.OnRequestDisplayActionSheet = async (title, cancel, destructive, buttons) =>
        await App.Current.MainPage.DisplayActionSheet(title, cancel, destructive, buttons);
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

        var summaryLabel = new SummaryLabelView();
        Grid.SetRow(summaryLabel, 0);
        summaryLabel.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
            ProvideThickness(new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }));
        summaryLabel.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        layout.Children.Add(summaryLabel);

        var emptyView = new SylaLor.Core.Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(emptyView, 1);
        emptyView.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
        layout.Children.Add(emptyView);

        var contentGrid = new Grid
        {
            Margin = ProvideThickness(new EdgeInsetsExtension { Bottom = Dimens.MarginSm }),
            RowSpacing = Dimens.SpacingXs,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(70))
            }
        };
        Grid.SetRow(contentGrid, 1);
        contentGrid.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.HasDataConverter));

        dataPager = new SfDataPager
        {
            HorizontalOptions = LayoutOptions.Fill,
            NumericButtonsGenerateMode = DataPagerNumericButtonsGenerateMode.Auto
        };
        Grid.SetRow(dataPager, 1);
        dataPager.OnDemandLoading += DataPager_OnDemandLoading;
        dataPager.SetBinding(SfDataPager.PageCountProperty, new Binding("PageCount"));
        dataPager.PageSize = 10;
        dataPager.UseOnDemandPaging = true;
        dataPager.VerticalOptions = LayoutOptions.EndAndExpand;
        contentGrid.Children.Add(dataPager);

        dataGrid = new SfDataGrid
        {
            AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
            ColumnWidthMode = ColumnWidthMode.Auto,
            GridLinesVisibility = GridLinesVisibility.None,
            HeaderGridLinesVisibility = GridLinesVisibility.None
        };
        Grid.SetRow(dataGrid, 0);
        dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("PagedSource", source: dataPager));
        dataGrid.SelectionMode = DataGridSelectionMode.None;
        dataGrid.DefaultStyle = new DataGridStyle
        {
            GridLineColor = AppColors.TextPlaceHolderColor,
            GridLineStrokeThickness = 3,
            HeaderRowBackground = AppColors.PrimaryColor,
            HeaderRowTextColor = AppColors.WhiteColor
        };

        var rowNumberColumn = new DataGridTextColumn
        {
            Width = GpsDimens.STTWidth,
            CellTextAlignment = TextAlignment.Center
        };
        SetHeaderText(rowNumberColumn, "COMMON_REPORT_ROWNUMBER");
        rowNumberColumn.MappingName = "OrderNumber";
        dataGrid.Columns.Add(rowNumberColumn);

        var dateTimeColumn = new DataGridTemplateColumn { CellTextAlignment = TextAlignment.Center };
        SetHeaderText(dateTimeColumn, "ACTIVITYDETAILS_LABEL_DATETIME");
        BindVisibility(dateTimeColumn, "ACTIVITYDETAILS_LABEL_DATETIME");
        dateTimeColumn.CellTemplate = new DataTemplate(new DateTimeCellTemplate { root = this }.LoadDataTemplate);
        dataGrid.Columns.Add(dateTimeColumn);

        var timeRangeColumn = new DataGridTemplateColumn { CellTextAlignment = TextAlignment.Center };
        SetHeaderText(timeRangeColumn, "ACTIVITYDETAILS_LABEL_TIMESTARTTIMEEND");
        timeRangeColumn.CellTemplate = new DataTemplate(new TimeRangeCellTemplate { root = this }.LoadDataTemplate);
        dataGrid.Columns.Add(timeRangeColumn);

        AddNumericColumn("ACTIVITYDETAILS_LABEL_FUELSTART", "StartFuel");
        AddNumericColumn("ACTIVITYDETAILS_LABEL_FUELEND", "EndFuel");
        AddNumericColumn("ACTIVITYDETAILS_LABEL_FUELSPEND", "LittersOfGas");

        var workingTimeColumn = new DataGridTemplateColumn { CellTextAlignment = TextAlignment.Center };
        SetHeaderText(workingTimeColumn, "ACTIVITYDETAILS_LABEL_TIMEWORKING");
        BindVisibility(workingTimeColumn, "ACTIVITYDETAILS_LABEL_TIMEWORKING");
        workingTimeColumn.CellTemplate = new DataTemplate(new WorkingTimeCellTemplate { root = this }.LoadDataTemplate);
        dataGrid.Columns.Add(workingTimeColumn);

        AddNumericColumn("ACTIVITYDETAILS_LABEL_KMGPS", "TotalKm");
        AddNumericColumn("ACTIVITYDETAILS_LABEL_KMREAL", "KmOfMechanical");

        var vehicleTypeColumn = new DataGridTextColumn { CellTextAlignment = TextAlignment.Center };
        SetHeaderText(vehicleTypeColumn, "ACTIVITYDETAILS_LABEL_TYPE_VEHICLE");
        vehicleTypeColumn.MappingName = "NameType";
        BindVisibility(vehicleTypeColumn, "ACTIVITYDETAILS_LABEL_TYPE_VEHICLE");
        dataGrid.Columns.Add(vehicleTypeColumn);

        AddNumericColumn("ACTIVITYDETAILS_LABEL_FUELNORMS", "ConstantNorms");
        AddNumericColumn("ACTIVITYDETAILS_LABEL_FUELCONSUMPTION", "Norms");

        var startAddressColumn = new DataGridTemplateColumn
        {
            Width = 230,
            CellTextAlignment = TextAlignment.Center
        };
        SetHeaderText(startAddressColumn, "ACTIVITYDETAILS_LABEL_ADDRESSSTART");
        BindVisibility(startAddressColumn, "ACTIVITYDETAILS_LABEL_ADDRESSSTART");
        startAddressColumn.CellTemplate = new DataTemplate(new StartAddressCellTemplate { root = this }.LoadDataTemplate);
        dataGrid.Columns.Add(startAddressColumn);

        var endAddressColumn = new DataGridTemplateColumn
        {
            Width = 230,
            CellTextAlignment = TextAlignment.Center
        };
        SetHeaderText(endAddressColumn, "ACTIVITYDETAILS_LABEL_ADDRESSEND");
        BindVisibility(endAddressColumn, "ACTIVITYDETAILS_LABEL_ADDRESSEND");
        endAddressColumn.CellTemplate = new DataTemplate(new EndAddressCellTemplate { root = this }.LoadDataTemplate);
        dataGrid.Columns.Add(endAddressColumn);

        var replaceBookColumn = new DataGridTextColumn { CellTextAlignment = TextAlignment.Center };
        SetHeaderText(replaceBookColumn, "ACTIVITYDETAILS_LABEL_REPLACEBOOK");
        replaceBookColumn.MappingName = "DataTypeStr";
        BindVisibility(replaceBookColumn, "ACTIVITYDETAILS_LABEL_REPLACEBOOK");
        dataGrid.Columns.Add(replaceBookColumn);

        contentGrid.Children.Add(dataGrid);
        layout.Children.Add(contentGrid);
        Content = layout;
    }

    private void AddNumericColumn(string headerKey, string mappingName)
    {
        // The "N0" format shows whole numbers with group separators. For example, 1234.6 is shown
        // as 1,235 under an English culture.
        var column = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0"
        };
        SetHeaderText(column, headerKey);
        column.MappingName = mappingName;
        BindVisibility(column, headerKey);
        dataGrid.Columns.Add(column);
    }

    private static void SetHeaderText(DataGridColumn column, string key)
    {
        var translate = new TranslateExtension { Text = key };
        column.SetBinding(DataGridColumn.HeaderTextProperty, ((IMarkupExtension<BindingBase>)translate).ProvideValue(null));
    }

    /// <summary>
    /// Each column's visibility comes from the view model's SettingColumns. The header key is
    /// passed as the converter parameter, so one key serves both the column's title and its show or
    /// hide setting.
    /// </summary>
    private static void BindVisibility(DataGridColumn column, string key)
    {
        column.SetBinding(DataGridColumn.VisibleProperty,
            new Binding("SettingColumns", converter: GpsConverters.ReportShowHideColumnConverter, converterParameter: key));
    }

    private static Thickness ProvideThickness(EdgeInsetsExtension extension)
    {
        return (Thickness)((IMarkupExtension)extension).ProvideValue(null);
    }
} 
