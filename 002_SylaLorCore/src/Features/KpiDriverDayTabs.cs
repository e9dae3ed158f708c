/*
 * Builds one tab of a driver's daily KPI in code. The base class takes a title key and two binding
 * paths, so the safety and eco tabs differ only in which DayData score and info list they show.
 * Everything binds to the view's BindingContext: the picker and the arrow buttons change
 * SelectedDate through commands, and DayData decides whether the empty view or the content is
 * shown. Below the date row, the empty view and the content share one grid cell.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// One tab of the driver's day: the day picker, the tab's score with the day's overall score and
/// rank, and what cost points that day. Bound to KpiDriverDayViewModel.
/// </summary>
public abstract class KpiDriverDayTab : ContentView
{
    /// <summary>
    /// titleKey is a translation key, while scorePath and infosPath are binding paths read from the
    /// BindingContext, such as "DayData.SafeScore".
    /// </summary>
    protected KpiDriverDayTab(string titleKey, string scorePath, string infosPath)
    {
        var datePicker = new DatePickerView
        {
            BorderColor = AppColors.TextPlaceHolderColor,
            CornerRadius = Dimens.DateTimeCornerRadiusSm,
            DatePickerHeight = Dimens.IconButtonHeightSm,
            DatePickerType = DatePickerType.Date,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            IconColor = AppColors.PrimaryColor
        };
        // The picker shows SelectedDate, and picking a day runs DateSelectedCommand.
        datePicker.SetBinding(DatePickerView.DateTimeProperty, "SelectedDate");
        datePicker.SetBinding(DatePickerView.DateSelectedCommandProperty, "DateSelectedCommand");

        var dateRow = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = Dimens.SpacingSm
        };
        // Both arrows use the same chevron-up icon. A rotation of 270 points it left for the
        // previous day, and 90 points it right for the next.
        dateRow.Add(CreateDateButton("SelectPreviousDateCommand", 270), 0);
        dateRow.Add(datePicker, 1);
        dateRow.Add(CreateDateButton("SelectNextDateCommand", 90), 2);

        var emptyView = new EmptyView { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
        // This pairs with the has-data binding on the content below: both follow DayData, and they
        // switch with it.
        emptyView.SetBinding(IsVisibleProperty, new Binding("DayData", converter: AppConverters.IsEmptyDataConverter));

        var title = new CustomLabel { ContentKey = titleKey, FontSize = Dimens.FontSizeLg, TextColor = AppColors.WhiteColor };
        var score = new CustomLabel { FontSize = 25, Style = PelleNix.Core.Styles.Styles.BoldText, TextColor = AppColors.WhiteColor };
        score.SetBinding(Label.TextProperty, scorePath);
        var overallScore = new Span();
        // Together with the rank span, this shows the day's overall result as "score / rank" under
        // the tab's own score.
        overallScore.SetBinding(Span.TextProperty, "DayData.SummaryScore");
        var overallRank = new Span();
        overallRank.SetBinding(Span.TextProperty, "DayData.SummaryRankName");
        var overall = new CustomLabel
        {
            TextColor = AppColors.WhiteColor,
            FormattedText = new FormattedString { Spans = { overallScore, new Span { Text = " / " }, overallRank } }
        };
        var card = new Border
        {
            Padding = Dimens.PaddingSm,
            BackgroundColor = AppColors.PrimaryColor,
            Content = new VerticalStackLayout { Spacing = Dimens.SpacingSm, Children = { title, score, overall } }
        };

        var infos = new VerticalStackLayout { Spacing = Dimens.SpacingSm };
        // One row is built per item of the bound list, using CreateInfoRow.
        infos.SetBinding(BindableLayout.ItemsSourceProperty, infosPath);
        BindableLayout.SetItemTemplate(infos, new DataTemplate(CreateInfoRow));

        var content = new VerticalStackLayout { Spacing = Dimens.SpacingMd, Children = { card, infos } };
        content.SetBinding(IsVisibleProperty, new Binding("DayData", converter: AppConverters.HasDataConverter));

        // A grid without rows or columns puts the empty view and the content in the same cell.
        var body = new Grid();
        body.Add(emptyView);
        body.Add(content);

        // The scroll view lets a long violation list scroll while the date row scrolls with it.
        Content = new ScrollView
        {
            Padding = Dimens.PaddingSm,
            Content = new VerticalStackLayout { Spacing = Dimens.SpacingMd, Children = { dateRow, body } }
        };
    }

    private static IconButton CreateDateButton(string commandPath, double rotation)
    {
        var button = new IconButton
        {
            Icon = "ic_chevronup",
            IconBorderColor = AppColors.TextPlaceHolderColor,
            IconButtonHeight = Dimens.IconButtonHeightSm,
            IconButtonWidth = Dimens.IconButtonWidthSm,
            IconColor = AppColors.PrimaryColor,
            IconCornerRadius = Dimens.IconCornerRadiusSm,
            IconSize = Dimens.ImageIconSm,
            Rotation = rotation
        };
        // The path names a command on the BindingContext, so the button works only when the view
        // model has it.
        button.SetBinding(IconButton.IconPressCommandProperty, commandPath);
        return button;
    }

    /// <summary>
    /// A violation: its name and how often (or how long) it happened.
    /// </summary>
    private static object CreateInfoRow()
    {
        var name = new CustomLabel { HorizontalOptions = LayoutOptions.StartAndExpand };
        // Each row binds to its own item, so Name and ValueDisplay are read from the violation,
        // not from the view model.
        name.SetBinding(Label.TextProperty, "Name");
        var value = new CustomLabel { HorizontalOptions = LayoutOptions.End, Style = PelleNix.Core.Styles.Styles.BoldText };
        value.SetBinding(Label.TextProperty, "ValueDisplay");
        var row = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        row.Add(name, 0);
        row.Add(value, 1);
        return row;
    }
}

/// <summary>
/// The safety tab: the safety score and the day's safety violations.
/// </summary>
public class KpiDriverDaySafeTab : KpiDriverDayTab
{
    /// <summary>
    /// Passes the safety title and safety paths under DayData to the shared layout.
    /// </summary>
    public KpiDriverDaySafeTab() : base("KPI_REPORT_DETAIL_LABEL_SAFETY_POINT", "DayData.SafeScore", "DayData.SafeInfos")
    {
    }
}

/// <summary>
/// The eco tab: the eco score and what cost eco points that day.
/// </summary>
public class KpiDriverDaySaveTab : KpiDriverDayTab
{
    /// <summary>
    /// Passes the eco title and eco paths under DayData to the shared layout.
    /// </summary>
    public KpiDriverDaySaveTab() : base("KPI_REPORT_DETAIL_LABEL_ECO_POINT", "DayData.EcoScore", "DayData.EcoInfos")
    {
    }
}
