/*
 * Builds in code a month view of the driver's own KPI scores: a month picker with previous and
 * next buttons, three score cards, a per-day chart and a per-day table. The view holds no data of
 * its own. Every value and command comes from bindings to the inherited BindingContext, such as
 * PointMe, CurrentChartInfo, ChartSeries and the date commands. The constructor runs
 * InitializeComponent once, which assembles the tree from static factory helpers that each return
 * one configured control. An empty view and the content layout share one grid row, and converters
 * on PointMe decide which of the two is shown.
 */
using CommunityToolkit.Maui.Behaviors;
using SylaLor.Core.Converters;
using static PelleNix.Core.Styles.Styles;
using static PelleNix.Core.Styles.Dimens;
using static PelleNix.Core.Styles.AppColors;
using static PelleNix.Core.Styles.AppConverters;
using static SylaLor.Core.Styles.GpsConverters;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

[XamlFilePath("Features\\KpiDriver\\Views\\PortraitLayouts\\KpiDriverMonth\\KpiDriverMonthPointMeTab.xaml")]
public partial class KpiDriverMonthPointMeTab : ContentView
{
    public KpiDriverMonthPointMeTab()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Sets root, builds the tree bottom-up and assigns Content last. The chart's X axis is fixed
    /// to 1–31 so any month's days fit without rescaling. Its Y axis spans 0–100 with labels at 0,
    /// 20, …, 100. The TrackballCreated event is passed to TrackballCreatedCommand through
    /// TrackballEventArgsConverter. Each day row is built by PointMeRowTemplate, which is given
    /// this view.
    /// </summary>
    private void InitializeComponent()
    {
        root = this;

        var datePickerGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = SpacingSm,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        var datePicker = new DatePickerView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        datePicker.SetValue(DatePickerView.BorderColorProperty, TextPlaceHolderColor);
        datePicker.SetValue(DatePickerView.CornerRadiusProperty, DateTimeCornerRadiusSm);
        datePicker.SetValue(DatePickerView.DatePickerHeightProperty, IconButtonHeightSm);
        datePicker.SetValue(DatePickerView.DatePickerTypeProperty, DatePickerType.Month);
        datePicker.SetBinding(DatePickerView.DateSelectedCommandProperty, "DateSelectedCommand");
        datePicker.SetBinding(DatePickerView.DateTimeProperty, "SelectedDatePointMe");
        datePicker.SetValue(DatePickerView.IconColorProperty, PrimaryColor);

        datePickerGrid.Add(CreateDateNavigationButton("SelectPreviousDateCommand", LayoutOptions.StartAndExpand, 270), 0);
        datePickerGrid.Add(datePicker, 1);
        datePickerGrid.Add(CreateDateNavigationButton("SelectNextDateCommand", LayoutOptions.EndAndExpand, 90), 2);

        var emptyView = new Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("PointMe", converter: IsEmptyDataConverter));

        var summaryGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)),
            ColumnSpacing = SpacingSm,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        summaryGrid.Add(CreateScoreCard("KPI_REPORT_DETAIL_LABEL_OVERALL_POINT", Color.FromArgb("#4541FF"), Color.FromArgb("#4154FF"),
            "PointMe.SummaryScore", "PointMe.SummaryRankName", "PointMe.PercentBeforeSummaryScore"), 0);
        summaryGrid.Add(CreateScoreCard("KPI_REPORT_DETAIL_LABEL_SAFETY_POINT", Color.FromArgb("#1F8743"), Color.FromArgb("#23A156"),
            "PointMe.SafeScore", "PointMe.SafeRankName", "PointMe.PercentBeforeSafeScore"), 1);
        summaryGrid.Add(CreateScoreCard("KPI_REPORT_DETAIL_LABEL_ECO_POINT", Color.FromArgb("#1AACAC"), Color.FromArgb("#1AACAC"),
            "PointMe.EcoScore", "PointMe.EcoRankName", "PointMe.PercentBeforeEcoScore"), 2);

        var chartTitleLabel = CreateKeyLabel("KPI_REPORT_MONTHCHART_ME_POINT_PER_DAY_IN_MONTH");
        chartTitleLabel.FontSize = FontSizeLg;
        chartTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        chartTitleLabel.HorizontalTextAlignment = TextAlignment.Start;
        chartTitleLabel.Style = BoldText;
        chartTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

        var calendarIcon = new ImageIcon();
        calendarIcon.SetValue(ImageIcon.IconColorProperty, PrimaryColor);
        calendarIcon.SetValue(ImageIcon.SourceProperty, "ic_calendar");

        var chartDateLabel = new CustomLabel
        {
            HorizontalTextAlignment = TextAlignment.Start,
            InputTransparent = true,
            Style = BoldText,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        chartDateLabel.SetBinding(Label.TextProperty, new Binding("CurrentChartInfo.Date", converter: DateConverter));

        var chartDateLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = SpacingXs,
            Children = { calendarIcon, chartDateLabel }
        };

        var chartInfoGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(1)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(1)),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = SpacingSm,
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = SpacingXs
        };
        chartInfoGrid.Add(CreateChartInfoTitle("KPI_REPORT_DETAIL_LABEL_OVERALL_POINT"), 0, 0);
        chartInfoGrid.Add(new BoxView { Style = SlimLine, WidthRequest = 1 }, 1, 0);
        chartInfoGrid.Add(CreateChartInfoTitle("KPI_REPORT_DETAIL_LABEL_SAFETY_POINT"), 2, 0);
        chartInfoGrid.Add(new BoxView { Style = SlimLine, WidthRequest = 1 }, 3, 0);
        chartInfoGrid.Add(CreateChartInfoTitle("KPI_REPORT_DETAIL_LABEL_ECO_POINT"), 4, 0);
        chartInfoGrid.Add(CreateChartInfoValue("CurrentChartInfo.RankScore", Color.FromArgb("#4541FF")), 0, 1);
        chartInfoGrid.Add(CreateChartInfoValue("CurrentChartInfo.SafeScore", GreenColor), 2, 1);
        chartInfoGrid.Add(CreateChartInfoValue("CurrentChartInfo.EcoScore", Color.FromArgb("#1AACAC")), 4, 1);

        var chartDayLabel = CreateKeyLabel("COMMON_LABEL_DAY_UPPERCASE");
        chartDayLabel.FontSize = 13;
        chartDayLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        chartDayLabel.HorizontalTextAlignment = TextAlignment.Start;

        var trackballCreatedBehavior = new EventToCommandBehavior
        {
            EventName = "TrackballCreated",
            EventArgsConverter = new TrackballEventArgsConverter()
        };
        trackballCreatedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "TrackballCreatedCommand");

        sfChart = new SfCartesianChart
        {
            Margin = new Thickness(0, -5, 10, 0),
            HeightRequest = 200,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            TrackballBehavior = new ChartTrackballBehavior
            {
                DisplayMode = LabelDisplayMode.NearestPoint,
                ShowLine = true,
                ShowMarkers = true
            }
        };
        sfChart.SetBinding(SfCartesianChart.SeriesProperty, "ChartSeries");
        sfChart.Behaviors.Add(trackballCreatedBehavior);
        sfChart.XAxes.Add(new NumericalAxis
        {
            Interval = 5,
            Maximum = 31,
            Minimum = 1,
            LabelStyle = new ChartAxisLabelStyle { FontSize = 13 }
        });
        sfChart.YAxes.Add(new NumericalAxis
        {
            Interval = 20,
            Maximum = 100,
            Minimum = 0,
            LabelStyle = new ChartAxisLabelStyle { FontSize = 13 }
        });

        var chartLayout = new StackLayout
        {
            Spacing = NoSpacing,
            Children = { chartDayLabel, sfChart }
        };

        var tableHeaderGrid = CreateTableRowGrid(Color.FromArgb("#F7F7FA"));
        tableHeaderGrid.Add(CreateTableHeader("COMMON_LABEL_DAY_UPPERCASE", LayoutOptions.StartAndExpand), 0);
        tableHeaderGrid.Add(CreateTableHeader("KPI_REPORT_LABEL_POINT", LayoutOptions.CenterAndExpand), 1);
        tableHeaderGrid.Add(CreateTableHeader("KPI_REPORT_LABEL_RANK", LayoutOptions.CenterAndExpand), 2);
        tableHeaderGrid.Add(CreateTableHeader("KPI_REPORT_LABEL_DETAIL", LayoutOptions.CenterAndExpand), 3);

        var averageGrid = CreateTableRowGrid(Color.FromArgb("#D1CFD7"));
        averageGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("PointMe.Datas", converter: HasDataConverter));

        var averageTitleLabel = CreateKeyLabel("KPI_REPORT_LABEL_AVG_POINT");
        averageTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        averageTitleLabel.HorizontalTextAlignment = TextAlignment.Start;
        averageTitleLabel.Style = BoldText;
        averageTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

        averageGrid.Add(averageTitleLabel, 0);
        averageGrid.Add(CreateAverageValue("PointMe.SummaryScore"), 1);
        averageGrid.Add(CreateAverageValue("PointMe.SummaryRankName"), 2);

        var dayPointsLayout = new StackLayout
        {
            Padding = PaddingSm,
            BackgroundColor = Color.FromArgb("#F3FBFF"),
            Spacing = SpacingLg
        };
        BindableLayout.SetItemsSource(dayPointsLayout, null);
        dayPointsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PointMe.Datas");
        BindableLayout.SetItemTemplate(dayPointsLayout, new DataTemplate(new PointMeRowTemplate(this).LoadDataTemplate));

        var tableGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            RowSpacing = NoSpacing
        };
        tableGrid.Add(tableHeaderGrid, 0, 0);
        tableGrid.Add(averageGrid, 0, 1);
        tableGrid.Add(dayPointsLayout, 0, 2);

        var monthChartLayout = new StackLayout
        {
            Spacing = SpacingSm,
            Children = { chartTitleLabel, chartDateLayout, chartInfoGrid, chartLayout, tableGrid }
        };

        var contentLayout = new StackLayout
        {
            Spacing = SpacingMd,
            Children = { summaryGrid, monthChartLayout }
        };
        contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("PointMe", converter: HasDataConverter));

        var mainGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            RowSpacing = SpacingMd
        };
        mainGrid.Add(datePickerGrid, 0, 0);
        mainGrid.Add(emptyView, 0, 1);
        mainGrid.Add(contentLayout, 0, 1);

        Content = new ScrollView
        {
            Padding = PaddingSm,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            Content = mainGrid
        };
    }

    /// <summary>
    /// Both buttons use the same up-chevron icon, and rotation sets its direction. Rotation is
    /// clockwise in degrees, so 90 points it right (next) and 270 points it left (previous).
    /// </summary>
    private static IconButton CreateDateNavigationButton(string commandPath, LayoutOptions horizontalOptions, double rotation)
    {
        var button = new IconButton
        {
            HorizontalOptions = horizontalOptions,
            Rotation = rotation,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        button.SetValue(IconButton.IconProperty, "ic_chevronup");
        button.SetValue(IconButton.IconBorderColorProperty, TextPlaceHolderColor);
        button.SetValue(IconButton.IconButtonHeightProperty, IconButtonHeightSm);
        button.SetValue(IconButton.IconButtonWidthProperty, IconButtonWidthSm);
        button.SetValue(IconButton.IconColorProperty, PrimaryColor);
        button.SetValue(IconButton.IconCornerRadiusProperty, IconCornerRadiusSm);
        // The command is looked up by path on the BindingContext, so the button does nothing until
        // the view model exposes that command.
        button.SetBinding(IconButton.IconPressCommandProperty, commandPath);
        button.IconSize = ImageIconSm;
        return button;
    }

    /// <summary>
    /// Returns a gradient card for one score category. The caller supplies the binding paths, so
    /// the overall, safety and eco cards share this layout.
    /// </summary>
    private static Border CreateScoreCard(string titleKey, Color startColor, Color endColor, string scorePath, string rankNamePath, string percentPath)
    {
        var titleLabel = CreateKeyLabel(titleKey);
        titleLabel.FontSize = FontSizeLg;
        titleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        titleLabel.HorizontalTextAlignment = TextAlignment.Start;
        titleLabel.TextColor = WhiteColor;
        titleLabel.VerticalOptions = LayoutOptions.StartAndExpand;

        var scoreSpan = new Span();
        scoreSpan.SetBinding(Span.TextProperty, scorePath);
        var rankNameSpan = new Span();
        rankNameSpan.SetBinding(Span.TextProperty, rankNamePath);

        var scoreLabel = new CustomLabel
        {
            FontSize = 25,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = BoldText,
            TextColor = WhiteColor,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FormattedText = new FormattedString
            {
                Spans = { scoreSpan, new Span { Text = " / " }, rankNameSpan }
            }
        };

        var percentSymbolLabel = new CustomLabel
        {
            FontSize = FontSizeXxl,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = WhiteColor,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        // The same percentPath feeds two labels: this one shows the symbol through
        // KpiDriverScoreSymbolConverter, and the label below shows the value through
        // KpiDriverScoreConverter.
        percentSymbolLabel.SetBinding(Label.TextProperty, new Binding(percentPath, converter: Styles.GpsConverters.KpiDriverScoreSymbolConverter));

        var percentLabel = new CustomLabel
        {
            Margin = new Thickness(0, 0, 0, 2),
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = WhiteColor,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        percentLabel.SetBinding(Label.TextProperty, new Binding(percentPath, converter: Styles.GpsConverters.KpiDriverScoreConverter));

        return new Border
        {
            Padding = PaddingSm,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(1, 0),
                GradientStops =
                {
                    new GradientStop(startColor, 0.55f),
                    new GradientStop(endColor, 1f)
                }
            },
            Content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = SpacingLg,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    titleLabel,
                    scoreLabel,
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Spacing = SpacingXs,
                        VerticalOptions = LayoutOptions.EndAndExpand,
                        Children = { percentSymbolLabel, percentLabel }
                    }
                }
            }
        };
    }

    /// <summary>
    /// Sets only ContentKey and leaves layout and style to the caller, so the helpers below adjust
    /// the label after creating it.
    /// </summary>
    private static CustomLabel CreateKeyLabel(string contentKey)
    {
        var label = new CustomLabel();
        label.SetValue(CustomLabel.ContentKeyProperty, contentKey);
        return label;
    }

    private static CustomLabel CreateChartInfoTitle(string contentKey)
    {
        var label = CreateKeyLabel(contentKey);
        label.FontSize = 13;
        label.HorizontalOptions = LayoutOptions.StartAndExpand;
        label.HorizontalTextAlignment = TextAlignment.Start;
        return label;
    }

    /// <summary>
    /// Shows the bound value in the given colour, which matches the colour of the score card for
    /// that category.
    /// </summary>
    private static CustomLabel CreateChartInfoValue(string path, Color textColor)
    {
        var label = new CustomLabel
        {
            FontSize = FontSizeXl,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = textColor
        };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }

    /// <summary>
    /// The weights 0.4/0.2/0.2/0.2 divide the width into 40/20/20/20%. The header and average rows
    /// both use this grid, so their four columns line up.
    /// </summary>
    private static Grid CreateTableRowGrid(Color backgroundColor)
    {
        return new Grid
        {
            Padding = PaddingSm,
            BackgroundColor = backgroundColor,
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))),
            ColumnSpacing = NoSpacing
        };
    }

    private static CustomLabel CreateTableHeader(string contentKey, LayoutOptions horizontalOptions)
    {
        var label = CreateKeyLabel(contentKey);
        label.HorizontalOptions = horizontalOptions;
        label.HorizontalTextAlignment = TextAlignment.Center;
        label.VerticalOptions = LayoutOptions.CenterAndExpand;
        return label;
    }

    /// <summary>
    /// In the average row, the point and rank cells bind to the same summary paths as the overall
    /// score card.
    /// </summary>
    private static CustomLabel CreateAverageValue(string path)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = BoldText,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
