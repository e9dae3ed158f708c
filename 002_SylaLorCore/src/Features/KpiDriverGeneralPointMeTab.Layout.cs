using PelleNix.Core.Styles;
using System;
using PelleNix.Core.MarkupExtensions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using AppStyles = PelleNix.Core.Styles.Styles;
using CustomLabel = PelleNix.Core.Widgets.CustomLabel;
using ImageIcon = PelleNix.Core.Widgets.ImageIcon;
using GpsConverters = SylaLor.Core.Styles.GpsConverters;


#if ANDROID
using Android.Util;
using SylaLor.Core.Widgets;
#endif

namespace SylaLor.Core.Features;

public partial class KpiDriverGeneralPointMeTab : ContentView
{
    private static readonly Color SwitchBackgroundColor = Color.FromArgb("#CED6E0");

    private void InitializeComponent()
    {
        // Header: selected date and day/month switch
        var dateLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = Dimens.SpacingSm,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(dateLayout, 0);

        var calendarIcon = new ImageIcon
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        calendarIcon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
        calendarIcon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
        calendarIcon.SetValue(ImageIcon.SourceProperty, "ic_calendar");
        dateLayout.Children.Add(calendarIcon);

        var dayLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = AppStyles.BoldText,
            TextColor = AppColors.PrimaryColor,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        dayLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth", converter: AppConverters.InverterBooleanConverter));
        dayLabel.SetBinding(Label.TextProperty, new Binding("SelectedDate", converter: AppConverters.DateConverter));
        dateLayout.Children.Add(dayLabel);

        var monthLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = AppStyles.BoldText,
            TextColor = AppColors.PrimaryColor,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        monthLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth"));
        monthLabel.SetBinding(Label.TextProperty, new Binding("SelectedDate", converter: AppConverters.MonthConverter));
        dateLayout.Children.Add(monthLabel);

        var dayModeLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        dayModeLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth", converter: AppConverters.InverterBooleanConverter));
        dayModeLayout.Children.Add(CreateDateTypeButton("COMMON_LABEL_DAY_UPPERCASE", true));
        dayModeLayout.Children.Add(CreateDateTypeButton("COMMON_LABEL_MONTH_UPPERCASE", false));

        var monthModeLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        monthModeLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth"));
        monthModeLayout.Children.Add(CreateDateTypeButton("COMMON_LABEL_DAY_UPPERCASE", false));
        monthModeLayout.Children.Add(CreateDateTypeButton("COMMON_LABEL_MONTH_UPPERCASE", true));

        var switchLayout = new StackLayout { Spacing = Dimens.NoSpacing };
        switchLayout.Children.Add(dayModeLayout);
        switchLayout.Children.Add(monthModeLayout);

        var switchBorder = new Border
        {
            Padding = new Thickness(2),
            BackgroundColor = SwitchBackgroundColor,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Content = switchLayout
        };
        Grid.SetColumn(switchBorder, 1);

        var headerGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.4, GridUnitType.Star))
            },
            ColumnSpacing = Dimens.NoSpacing
        };
        Grid.SetRow(headerGrid, 0);
        headerGrid.Children.Add(dateLayout);
        headerGrid.Children.Add(switchBorder);

        // Empty state
        var emptyView = new SylaLor.Core.Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(emptyView, 1);
        emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Point", converter: AppConverters.IsEmptyDataConverter));

        // Latest alert
        var alertIcon = new Image
        {
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.StartAndExpand,
            WidthRequest = 30
        };
        alertIcon.SetBinding(Image.SourceProperty, new Binding("Alert.IconMobile", converter: AppConverters.AddRootImageConverter));

        var alertNameLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.RedColor,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        alertNameLabel.SetBinding(Label.TextProperty, new Binding("Alert.AlertName"));

        var alertContentLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        alertContentLabel.SetBinding(Label.TextProperty, new Binding("Alert.Content"));

        var alertTimeLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeSm,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.TextSecondaryColor,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        alertTimeLabel.SetBinding(Label.TextProperty, new Binding("Alert.StartTime", converter: AppConverters.DateTimeConverter));

        var alertTextLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = Dimens.SpacingXs,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        alertTextLayout.Children.Add(alertNameLabel);
        alertTextLayout.Children.Add(alertContentLabel);
        alertTextLayout.Children.Add(alertTimeLabel);

        var alertLayout = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Spacing = Dimens.SpacingSm
        };
        alertLayout.Children.Add(alertIcon);
        alertLayout.Children.Add(alertTextLayout);

        var alertBorder = new Border
        {
            Padding = Dimens.PaddingSm,
            BackgroundColor = Color.FromArgb("#FFE4E4"),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Content = alertLayout
        };
        alertBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("Alert", converter: AppConverters.HasDataConverter));

        // Scores
        var scoreGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = Dimens.SpacingSm,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        scoreGrid.Children.Add(CreateScoreCard(0, "KPI_REPORT_DETAIL_LABEL_OVERALL_POINT", "#4541FF", "#4154FF",
            "Point.SummaryScore", "Point.SummaryRankName", "Point.PercentBeforeSummaryScore"));
        scoreGrid.Children.Add(CreateScoreCard(1, "KPI_REPORT_DETAIL_LABEL_SAFETY_POINT", "#1F8743", "#23A156",
            "Point.SafeScore", "Point.SafeRankName", "Point.PercentBeforeSafeScore"));
        scoreGrid.Children.Add(CreateScoreCard(2, "KPI_REPORT_DETAIL_LABEL_ECO_POINT", "#1AACAC", "#1AACAC",
            "Point.EcoScore", "Point.EcoRankName", "Point.PercentBeforeEcoScore"));

        // Violations
        var violateDayLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = AppStyles.BoldText,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        violateDayLabel.SetValue(CustomLabel.ContentKeyProperty, "KPI_REPORT_CHART_VIOLATE_DAY");
        violateDayLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth", converter: AppConverters.InverterBooleanConverter));

        var violateMonthLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = AppStyles.BoldText,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        violateMonthLabel.SetValue(CustomLabel.ContentKeyProperty, "KPI_REPORT_CHART_VIOLATE_MONTH");
        violateMonthLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMonth"));

        var violateInfoLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = Dimens.SpacingMd,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        violateInfoLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Point.ViolateInfos"));
        BindableLayout.SetItemTemplate(violateInfoLayout, new DataTemplate(CreateViolateInfoItem));

        var maxValueNameLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            HorizontalTextAlignment = TextAlignment.End,
            Style = AppStyles.BoldText,
            TextColor = Color.FromArgb("#005959"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(maxValueNameLabel, 0);
        maxValueNameLabel.SetBinding(Label.TextProperty, new Binding("VioletInfoMaxValue.Name"));

        violetInfoMaxValue = new Border
        {
            HeightRequest = 20,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(1, 0),
                GradientStops =
                {
                    new GradientStop(Color.FromArgb("#2DA7A7"), 1f),
                    new GradientStop(Color.FromArgb("#66D0D0"), 1f)
                }
            }
        };
        Grid.SetColumn(violetInfoMaxValue, 0);
        Microsoft.Maui.Controls.Internals.INameScope nameScope = new Microsoft.Maui.Controls.Internals.NameScope();
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName(nameof(violetInfoMaxValue), violetInfoMaxValue);

        var maxValueLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            TextColor = AppColors.WhiteColor,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        maxValueLabel.SetBinding(Label.TextProperty, new Binding("VioletInfoMaxValue.ValueDisplay"));

        var maxValueBadge = new Border
        {
            Padding = new Thickness(1),
            BackgroundColor = AppColors.RedColor,
            MinimumWidthRequest = 30,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) },
            Content = maxValueLabel
        };
        Grid.SetColumn(maxValueBadge, 1);

        var maxValueBarGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            ColumnSpacing = Dimens.SpacingXs,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(maxValueBarGrid, 1);
        maxValueBarGrid.Children.Add(violetInfoMaxValue);
        maxValueBarGrid.Children.Add(maxValueBadge);

        var maxValueGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star))
            },
            ColumnSpacing = Dimens.SpacingSm
        };
        maxValueGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("VioletInfoMaxValue", converter: AppConverters.HasDataConverter));
        maxValueGrid.Children.Add(maxValueNameLabel);
        maxValueGrid.Children.Add(maxValueBarGrid);

        var violateContentLayout = new StackLayout { Spacing = Dimens.SpacingMd };
        violateContentLayout.Children.Add(violateInfoLayout);
        violateContentLayout.Children.Add(maxValueGrid);

        var violateBorder = new Border
        {
            Padding = Dimens.PaddingMd,
            BackgroundColor = Color.FromArgb("#E7FFFF"),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Content = violateContentLayout
        };

        var violateLayout = new StackLayout { Spacing = Dimens.SpacingSm };
        violateLayout.Children.Add(violateDayLabel);
        violateLayout.Children.Add(violateMonthLabel);
        violateLayout.Children.Add(violateBorder);

        var contentLayout = new StackLayout { Spacing = Dimens.SpacingMd };
        Grid.SetRow(contentLayout, 1);
        contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Point", converter: AppConverters.HasDataConverter));
        contentLayout.Children.Add(alertBorder);
        contentLayout.Children.Add(scoreGrid);
        contentLayout.Children.Add(violateLayout);

        var rootGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            RowSpacing = Dimens.SpacingMd
        };
        rootGrid.Children.Add(headerGrid);
        rootGrid.Children.Add(emptyView);
        rootGrid.Children.Add(contentLayout);

        Content = new ScrollView
        {
            Padding = Dimens.PaddingSm,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            Content = rootGrid
        };
    }

    private static Thickness CreateEdgeInsets(double horizontal, double vertical)
    {
        var edgeInsets = new EdgeInsetsExtension { Horizontal = horizontal, Vertical = vertical };
        return (Thickness)((IMarkupExtension)edgeInsets).ProvideValue(null);
    }

    private static Border CreateDateTypeButton(string contentKey, bool isSelected)
    {
        var label = new CustomLabel
        {
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(label, 0);
        label.SetValue(CustomLabel.ContentKeyProperty, contentKey);

        var button = new Border
        {
            Padding = CreateEdgeInsets(Dimens.PaddingSm, Dimens.PaddingXs),
            BackgroundColor = isSelected ? AppColors.WhiteColor : SwitchBackgroundColor,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Content = label
        };

        if (!isSelected)
        {
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SwitchDateTypeCommand"));
            button.GestureRecognizers.Add(tapGesture);
        }

        return button;
    }

    private static Border CreateScoreCard(int column, string titleKey, string startColor, string endColor,
        string scorePath, string rankNamePath, string percentPath)
    {
        var titleLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeLg,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.WhiteColor,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        titleLabel.SetValue(CustomLabel.ContentKeyProperty, titleKey);

        var scoreSpan = new Span();
        scoreSpan.SetBinding(Span.TextProperty, new Binding(scorePath));
        var rankNameSpan = new Span();
        rankNameSpan.SetBinding(Span.TextProperty, new Binding(rankNamePath));

        var scoreLabel = new CustomLabel
        {
            FontSize = 25,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = AppStyles.BoldText,
            TextColor = AppColors.WhiteColor,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FormattedText = new FormattedString
            {
                Spans = { scoreSpan, new Span { Text = " / " }, rankNameSpan }
            }
        };

        var symbolLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeXxl,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.WhiteColor,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        symbolLabel.SetBinding(Label.TextProperty, new Binding(percentPath, converter: GpsConverters.KpiDriverScoreSymbolConverter));

        var percentLabel = new CustomLabel
        {
            Margin = new Thickness(0, 0, 0, 2),
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.WhiteColor,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        percentLabel.SetBinding(Label.TextProperty, new Binding(percentPath, converter: GpsConverters.KpiDriverScoreConverter));

        var percentLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = Dimens.SpacingXs,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        percentLayout.Children.Add(symbolLabel);
        percentLayout.Children.Add(percentLabel);

        var cardLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = Dimens.SpacingLg,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        cardLayout.Children.Add(titleLabel);
        cardLayout.Children.Add(scoreLabel);
        cardLayout.Children.Add(percentLayout);

        var card = new Border
        {
            Padding = Dimens.PaddingSm,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(1, 0),
                GradientStops =
                {
                    new GradientStop(Color.FromArgb(startColor), 0.55f),
                    new GradientStop(Color.FromArgb(endColor), 1f)
                }
            },
            Content = cardLayout
        };
        Grid.SetColumn(card, column);
        return card;
    }
}
