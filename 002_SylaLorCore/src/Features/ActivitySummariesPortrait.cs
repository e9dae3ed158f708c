using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

public partial class ActivitySummariesPortrait : ContentView
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.MemberNotNull("root")]
    [System.Diagnostics.CodeAnalysis.MemberNotNull("dataPager")]
    [System.Diagnostics.CodeAnalysis.MemberNotNull("dataGrid")]
    private void InitializeComponent()
    {
        root = this;

        var mainGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            RowSpacing = Dimens.SpacingSm
        };

        var summaryLabel = new SylaLor.Core.Widgets.SummaryLabelView();
        Grid.SetRow(summaryLabel, 0);
        summaryLabel.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
            ((IMarkupExtension)new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }).ProvideValue(null!));
        summaryLabel.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.HasDataConverter));
        mainGrid.Children.Add(summaryLabel);

        var emptyView = new SylaLor.Core.Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(emptyView, 1);
        emptyView.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.IsEmptyDataConverter));
        mainGrid.Children.Add(emptyView);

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
        contentGrid.SetValue(View.MarginProperty,
            ((IMarkupExtension)new EdgeInsetsExtension { Bottom = Dimens.MarginSm }).ProvideValue(null!));
        contentGrid.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("ListDatas", converter: AppConverters.HasDataConverter));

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
            Width = global::SylaLor.Core.Styles.GpsDimens.STTWidth,
            CellTextAlignment = TextAlignment.Center,
            MappingName = "OrderNumber"
        };
        rowNumberColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("COMMON_REPORT_ROWNUMBER"));
        dataGrid.Columns.Add(rowNumberColumn);

        var dateColumn = new DataGridTextColumn
        {
            CellTextAlignment = TextAlignment.Center,
            MappingName = "JoinFK_Date"
        };
        dateColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_DATETIME"));
        dateColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_DATETIME"));
        dataGrid.Columns.Add(dateColumn);

        var startEndTimeColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        startEndTimeColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_STARTENDTIME"));
        startEndTimeColumn.CellTemplate = new DataTemplate(() =>
        {
            var cell = new StackLayout();
            var detailButton = new PelleNix.Core.Widgets.RoundButton();
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.IsLightModeButtonStyleProperty, true);
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.TextColorProperty, AppColors.PrimaryColor);
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.FontFamilyProperty, "SemiBold");
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.FontSizeProperty, 15.0);
            detailButton.SetBinding(PelleNix.Core.Widgets.RoundButton.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: root));
            detailButton.SetBinding(PelleNix.Core.Widgets.RoundButton.CommandParameterProperty, new Binding("."));
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.HeightRequestProperty, 24.0);
            detailButton.SetValue(PelleNix.Core.Widgets.RoundButton.WidthRequestProperty, 80.0);
            detailButton.SetBinding(PelleNix.Core.Widgets.RoundButton.TextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_STARTENDTIMEDETAIL"));
            cell.Children.Add(detailButton);
            return cell;
        });
        dataGrid.Columns.Add(startEndTimeColumn);

        var startRunTimeColumn = new DataGridTextColumn
        {
            CellTextAlignment = TextAlignment.Center,
            MappingName = "JoinActivityTimes"
        };
        startRunTimeColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_STARTRUNTIME"));
        startRunTimeColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_STARTRUNTIME"));
        dataGrid.Columns.Add(startRunTimeColumn);

        var timeParkingColumn = new DataGridTextColumn
        {
            CellTextAlignment = TextAlignment.Center,
            MappingName = "JoinTotalTimeStops"
        };
        timeParkingColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_TIMEPARKING"));
        timeParkingColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_TIMEPARKING"));
        dataGrid.Columns.Add(timeParkingColumn);

        var kmGpsColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        kmGpsColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_KMGPS"));
        kmGpsColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_KMGPS"));
        kmGpsColumn.CellTemplate = new DataTemplate(() => CreateValueLabelCell("TotalKmGps", null));
        dataGrid.Columns.Add(kmGpsColumn);

        var kmRealColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        kmRealColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_KMREAL"));
        kmRealColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_KMREAL"));
        kmRealColumn.CellTemplate = new DataTemplate(() => CreateValueLabelCell("KmOfMechanical", "{0:#.00} km"));
        dataGrid.Columns.Add(kmRealColumn);

        var vehicleTypeColumn = new DataGridTextColumn
        {
            CellTextAlignment = TextAlignment.Center,
            MappingName = "NameType"
        };
        vehicleTypeColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE"));
        vehicleTypeColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE"));
        dataGrid.Columns.Add(vehicleTypeColumn);

        var countParkingColumn = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0",
            MappingName = "StopCount"
        };
        countParkingColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_COUNTPARKING"));
        countParkingColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_COUNTPARKING"));
        dataGrid.Columns.Add(countParkingColumn);

        var airConditionerColumn = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0",
            MappingName = "MinutesOfAirConditioningOn"
        };
        airConditionerColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER"));
        airConditionerColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER"));
        dataGrid.Columns.Add(airConditionerColumn);

        var maxSpeedColumn = new DataGridNumericColumn
        {
            CellTextAlignment = TextAlignment.Center,
            Format = "N0",
            MappingName = "Vmax"
        };
        maxSpeedColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_MAXSPEED"));
        maxSpeedColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_MAXSPEED"));
        dataGrid.Columns.Add(maxSpeedColumn);

        var kmAverageColumn = new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center
        };
        kmAverageColumn.SetBinding(DataGridColumn.HeaderTextProperty, CreateHeaderText("ACTIVITYSUMMARIES_LABEL_KMAVG"));
        kmAverageColumn.SetBinding(DataGridColumn.VisibleProperty, CreateColumnVisibleBinding("ACTIVITYSUMMARIES_LABEL_KMAVG"));
        kmAverageColumn.CellTemplate = new DataTemplate(() => CreateValueLabelCell("Varg", "{0:#.00} km"));
        dataGrid.Columns.Add(kmAverageColumn);

        contentGrid.Children.Add(dataGrid);
        mainGrid.Children.Add(contentGrid);

        this.SetValue(ContentView.ContentProperty, mainGrid);
    }

    private static BindingBase CreateHeaderText(string key)
    {
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null!);
    }

    private static Binding CreateColumnVisibleBinding(string key)
    {
        return new Binding("SettingColumns",
            converter: global::SylaLor.Core.Styles.GpsConverters.ReportShowHideColumnConverter,
            converterParameter: key);
    }

    private static StackLayout CreateValueLabelCell(string path, string? stringFormat)
    {
        var cell = new StackLayout();
        var valueLabel = new Label();
        valueLabel.SetValue(Label.TextColorProperty, AppColors.PrimaryColor);
        valueLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        valueLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
        valueLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.WordWrap);
        valueLabel.SetValue(Label.MaxLinesProperty, 1);
        valueLabel.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
        cell.Children.Add(valueLabel);
        return cell;
    }
}
