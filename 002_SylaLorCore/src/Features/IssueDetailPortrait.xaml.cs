/*
 * Builds, in code, one entry of an issue's status history for the portrait detail view. Each entry
 * has a timeline marker with a connecting line on the left and the entry's content on the right.
 * The method returns a Grid that is not yet in any layout. Its visible values all come from
 * bindings resolved against whatever BindingContext the entry receives, so the entry object is
 * expected to expose properties such as StatusView, DateChangeStatus, UserRating, ListImage and
 * Description. Only the rating tap command is bound elsewhere, against root's BindingContext, and
 * attached images are built through the template from CreateIssueImageTemplate.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using Microsoft.Maui.Layouts;
using AppStyles = PelleNix.Core.Styles.Styles;

namespace SylaLor.Core.Features;

public partial class IssueDetailPortrait : ContentView
{
    /// <summary>
    /// Builds a new tree on every call, so no state is shared between the returned items. Binding
    /// paths are plain strings, so renaming a property on the item leaves its control empty rather
    /// than failing at compile time.
    /// </summary>
    private View CreateIssueHistoryItem()
    {
        // The Auto column takes only the timeline's width and the Star column gives all remaining
        // width to the content.
        var itemGrid = new Grid
        {
            Padding = new Thickness(Dimens.PaddingXs, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = Dimens.SpacingMd,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        // Timeline marker and connecting line
        var timeline = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        // The attached column only takes effect once timeline is added to itemGrid, which happens
        // after its marker and line are built.
        Grid.SetColumn(timeline, 0);

        // The marker is a fixed-size frame with a hard-coded fill, unlike the line below, whose
        // color comes from the item.
        var marker = new Frame
        {
            Margin = Dimens.NoMargin,
            Padding = Dimens.NoPadding,
            BackgroundColor = Color.FromArgb("#00ADE5"),
            CornerRadius = GpsDimens.IssueIconLineCornerRadius,
            HasShadow = false,
            HeightRequest = GpsDimens.IssueIconLineSize,
            WidthRequest = GpsDimens.IssueIconLineSize
        };
        timeline.Children.Add(marker);

        var line = new BoxView
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            WidthRequest = GpsDimens.IssueLineWidthRequest
        };
        // Each item decides through IsShowLine whether its connector is drawn, and through
        // LineColor in which color.
        line.SetBinding(VisualElement.IsVisibleProperty, "IsShowLine");
        line.SetBinding(BoxView.ColorProperty, "LineColor");
        timeline.Children.Add(line);
        itemGrid.Children.Add(timeline);

        // Content column
        var content = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = Dimens.SpacingXs,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(content, 1);

        // The status text takes the Star column and the rating link the Auto column, so the link
        // sits at the right and the status gets whatever width is left.
        var header = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };

        var statusLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = AppStyles.BoldText,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(statusLabel, 0);
        statusLabel.SetBinding(Label.TextProperty, "StatusView");
        header.Children.Add(statusLabel);

        var ratingLink = new HorizontalStackLayout();
        Grid.SetColumn(ratingLink, 1);
        // The rating link and the review block below both bind to IsShowReviewStatus, so they
        // appear and disappear together.
        ratingLink.SetBinding(VisualElement.IsVisibleProperty, "IsShowReviewStatus");

        var ratingTap = new TapGestureRecognizer();
        // Using root as the source with the path BindingContext.PushIssueFeedbackPageCommand finds
        // the command on root's BindingContext instead of on the history item that this control is
        // bound to.
        ratingTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushIssueFeedbackPageCommand", source: root));
        ratingLink.GestureRecognizers.Add(ratingTap);

        var ratingLinkLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.BlueColor,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // This label's text is not bound; it gets a content key instead, and the icon beside it is
        // given the same blue.
        ratingLinkLabel.SetValue(CustomLabel.ContentKeyProperty, "SUPPORT_LABEL_RATING");
        ratingLink.Children.Add(ratingLinkLabel);

        var editIcon = new ImageIcon
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        editIcon.SetValue(ImageIcon.IconColorProperty, AppColors.BlueColor);
        editIcon.SetValue(ImageIcon.SourceProperty, "ic_edit");
        ratingLink.Children.Add(editIcon);
        header.Children.Add(ratingLink);
        content.Children.Add(header);

        var details = new StackLayout
        {
            Spacing = Dimens.SpacingMd
        };

        var dateRow = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        var dateLabel = new CustomLabel
        {
            FontSize = Dimens.FontSizeSm,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // The raw DateChangeStatus value passes through DateTimeConverter before it is shown.
        dateLabel.SetBinding(Label.TextProperty, new Binding("DateChangeStatus", converter: AppConverters.DateTimeConverter));
        dateRow.Children.Add(dateLabel);
        details.Children.Add(dateRow);

        // User review
        var review = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Spacing = Dimens.SpacingSm
        };
        review.SetBinding(VisualElement.IsVisibleProperty, "IsShowReviewStatus");

        var reviewText = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center
        };
        reviewText.SetBinding(Label.TextProperty, "TextRating");
        review.Children.Add(reviewText);

        var rating = new RatingView
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // Being read-only, the stars only display the stored UserRating, and passing that same
        // UserRating through HasDataConverter decides whether the stars are shown at all.
        rating.SetValue(RatingView.IsReadOnlyProperty, true);
        rating.SetBinding(VisualElement.IsVisibleProperty, new Binding("UserRating", converter: AppConverters.HasDataConverter));
        rating.SetValue(RatingView.ItemCountProperty, 5);
        rating.SetValue(RatingView.ItemSizeProperty, 30f);
        rating.SetValue(RatingView.ItemSpacingProperty, 6f);
        rating.SetValue(RatingView.RatedFillColorProperty, AppColors.YellowColor);
        rating.SetValue(RatingView.StrokeColorProperty, AppColors.Transparent);
        rating.SetValue(RatingView.UnRatedFillColorProperty, AppColors.Grey70);
        rating.SetBinding(RatingView.ValueProperty, "UserRating");
        review.Children.Add(rating);
        details.Children.Add(review);

        // Attached images
        var images = new FlexLayout
        {
            Padding = Dimens.NoPadding,
            AlignContent = FlexAlignContent.Start,
            AlignItems = FlexAlignItems.Start,
            Direction = FlexDirection.Column,
            HeightRequest = GpsDimens.SupportIssueImageHeightRequest,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Wrap = FlexWrap.Wrap
        };
        // With column direction, wrapping and a fixed HeightRequest, images stack downward and
        // start a new column once that height is filled. ListImage supplies both the items and,
        // through HasDataConverter, the visibility of the whole block.
        images.SetBinding(BindableLayout.ItemsSourceProperty, "ListImage");
        images.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListImage", converter: AppConverters.HasDataConverter));
        BindableLayout.SetItemTemplate(images, CreateIssueImageTemplate());
        details.Children.Add(images);

        var description = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center
        };
        // Description drives both the text and, through HasDataConverter, whether the label is
        // shown.
        description.SetBinding(VisualElement.IsVisibleProperty, new Binding("Description", converter: AppConverters.HasDataConverter));
        description.SetBinding(Label.TextProperty, "Description");
        details.Children.Add(description);
        content.Children.Add(details);

        var separator = new BoxView
        {
            Margin = new Thickness(0, Dimens.MarginLg),
            Style = AppStyles.SlimLine
        };
        // The separator under each entry is switched on or off per item through IsShowBoxView.
        separator.SetBinding(VisualElement.IsVisibleProperty, "IsShowBoxView");
        content.Children.Add(separator);
        itemGrid.Children.Add(content);

        // The caller must place the grid in a layout that supplies a BindingContext before any of
        // these bindings resolve.
        return itemGrid;
    }
}
