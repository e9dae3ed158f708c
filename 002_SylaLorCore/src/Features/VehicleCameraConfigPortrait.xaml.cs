/*
 * Builds, in code, the row template for a list of camera channels, where each row is bound to one
 * channel item. The constructor loads the XAML and then installs a DataTemplate whose factory
 * builds a new grid for every row: a channel label, a tappable preview image, a category picker
 * and image/video checkboxes, with a thin divider underneath. Per-row values such as Channel,
 * PreviewImage, IsImage, IsVideo and ChannelCategoryName bind to the item. Commands bind through
 * the element named root to that element's BindingContext and receive the item itself as their
 * parameter. Two static helpers evaluate markup extensions so that XAML-style insets and
 * translations can be used from code.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public partial class VehicleCameraConfigPortrait : ContentView
{
    public VehicleCameraConfigPortrait()
    {
        InitializeComponent();
        // listview is assigned by InitializeComponent, so the template can only be attached after
        // that call; doing it earlier would dereference a null field.
        listview.ItemTemplate = new DataTemplate(LoadDataTemplate);
    }

    /// <summary>
    /// Runs once for each row the list creates and returns a brand-new control tree, so no controls
    /// are shared between rows; all per-row data comes in through bindings rather than arguments.
    /// </summary>
    private object LoadDataTemplate()
    {
        // The fixed 70 and 100 widths keep the label and preview columns aligned from row to row,
        // and the third column takes the remaining width. The second row is 1 unit high and holds
        // only the divider.
        var stackLayout = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition (70),
                    new ColumnDefinition (100),
                    new ColumnDefinition (GridLength.Star)
                },
            ColumnSpacing = Dimens.NoSpacing,
            RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(1)
                },
            RowSpacing = Dimens.NoSpacing
        };

        #region LABEL
        var channelLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // This path is resolved against the row's BindingContext, which is the list item, not the
        // page's view model.
        channelLabel.SetBinding(Label.TextProperty, "Channel");

        var labelStack = new StackLayout()
        {
            Padding = Insets(new EdgeInsetsExtension
            {
                Vertical = Dimens.PaddingSm
            }),
            Children =
            {
                channelLabel
            }
        };
        stackLayout.Add(labelStack);
        // The grid reads these attached properties when it lays out, so setting them after Add
        // still places the label in row 0, column 0.
        labelStack.SetValue(Grid.RowProperty, 0);
        labelStack.SetValue(Grid.ColumnProperty, 0);
        #endregion

        #region PREVIEW IMAGE
        var previewImage = new ImageCached()
        {
            Aspect = Aspect.AspectFill,
            ErrorPlaceholder = "avatar_default",
            HeightRequest = 80,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        // The binding targets the FFImageLoading CachedImage source property; the ErrorPlaceholder
        // set above gives the control an image to fall back on.
        previewImage.SetBinding(FFImageLoading.Maui.CachedImage.SourceProperty, "PreviewImage");

        var previewTap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // Inside the template the BindingContext is the item, so the command is reached through
        // root's BindingContext instead.
        previewTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewImageCommand", source: root));
        // The "." path passes the whole row item, which lets the shared command tell which channel
        // was tapped.
        previewTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        previewImage.GestureRecognizers.Add(previewTap);

        stackLayout.Add(previewImage);
        previewImage.SetValue(Grid.RowProperty, 0);
        previewImage.SetValue(Grid.ColumnProperty, 1);
        #endregion
        #region IMAGE VIDEO CHECKBOX

        var imageCheckBox = new CheckBoxView
        {
            BorderColor = AppColors.PrimaryColor,
            BoxBackgroundColor = AppColors.WhiteColor,
            BoxSizeRequest = Dimens.BoxSizeRequest,
            TextColor = AppColors.TextPrimaryColor,
            Type = CheckBoxView.CheckType.Image
        };
        // As with the preview tap, the command lives on root's BindingContext while IsChecked
        // binds to the item's IsImage.
        imageCheckBox.SetBinding(CheckBoxView.CheckChangedCommandProperty, new Binding("BindingContext.CheckImageCommand", source: root));
        imageCheckBox.SetBinding(CheckBoxView.CommandParameterProperty, ".");
        imageCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, "IsImage");
        // The label comes from a translation binding, whereas the video checkbox below uses the
        // literal "Video".
        imageCheckBox.SetBinding(CheckBoxView.TextProperty, Translate("CAMERA_CHANNEL_LABEL_IMAGE"));

        var imageFrame = new Frame
        {
            BackgroundColor = Color.FromArgb("#CED6E0"),
            BorderColor = AppColors.TextPlaceHolderColor,
            CornerRadius = GpsDimens.ChangeCameraChannelImageVideoChekboxCornerRadius,
            Padding = Insets(new EdgeInsetsExtension
            {
                Vertical = Dimens.PaddingXs,
                Horizontal = Dimens.PaddingSm
            }),
            Content = imageCheckBox
        };
        // Column 0 here refers to the inner two-column grid built in the main stack, not the row
        // grid.
        imageFrame.SetValue(Grid.ColumnProperty, 0);

        var videoCheckBox = new CheckBoxView
        {
            BorderColor = AppColors.PrimaryColor,
            BoxBackgroundColor = AppColors.WhiteColor,
            BoxSizeRequest = Dimens.BoxSizeRequest,
            Text = "Video",
            TextColor = AppColors.TextPrimaryColor,
            Type = CheckBoxView.CheckType.Image
        };
        videoCheckBox.SetBinding(CheckBoxView.CheckChangedCommandProperty, new Binding("BindingContext.CheckVideoCommand", source: root));
        videoCheckBox.SetBinding(CheckBoxView.CommandParameterProperty, ".");
        // Selection state comes from the item's IsVideo, and changes are routed to
        // CheckVideoCommand with the item as parameter.
        videoCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, "IsVideo");

        var videoFrame = new Frame
        {
            BackgroundColor = Color.FromArgb("#CED6E0"),
            BorderColor = AppColors.TextPlaceHolderColor,
            CornerRadius = GpsDimens.ChangeCameraChannelImageVideoChekboxCornerRadius,
            Padding = Insets(new EdgeInsetsExtension
            {
                Vertical = Dimens.PaddingXs,
                Horizontal = Dimens.PaddingSm
            }),
            Content = videoCheckBox
        };
        // Puts the video frame in the second star column, so the two frames split the width
        // equally.
        videoFrame.SetValue(Grid.ColumnProperty, 1);
        #endregion

        #region CATEGORY NAME
        // InputTransparent stops the entry from taking focus, so taps fall through to the frame's
        // recognizer and the entry only displays the chosen category or its placeholder.
        var categoryEntry = new Entry
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            InputTransparent = true,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        categoryEntry.SetValue(Grid.ColumnProperty, 0);
        categoryEntry.SetBinding(Entry.PlaceholderProperty, Translate("CAMERA_CHANNEL_PLACEHOLDER_SELECT_CHANNEL_NAME"));
        categoryEntry.SetBinding(Entry.TextProperty, "ChannelCategoryName");

        var categoryIcon = new ImageIcon
        {
            Margin = Insets(new EdgeInsetsExtension
            {
                Vertical = Dimens.MarginSm
            }),
            HorizontalOptions = LayoutOptions.EndAndExpand,
            IconColor = AppColors.PrimaryColor,
            IconSize = Dimens.ImageIconSm,
            Source = "ic_chevrondown",
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        categoryIcon.SetValue(Grid.ColumnProperty, 1);

        // The star column gives the text all the spare width, while the auto column keeps the
        // chevron at its natural size on the right.
        var stackLayoutCategory = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition (GridLength.Star),
                    new ColumnDefinition (GridLength.Auto)
                },
            ColumnSpacing = Dimens.SpacingSm,
            Children =
                {
                    categoryEntry,
                    categoryIcon
                }
        };

        var categoryTap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // Tapping anywhere on the combobox frame raises the category selection command for this
        // row's item.
        categoryTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectCameraChannelCategoryCommand", source: root));
        categoryTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

        var comboBoxCategory = new Frame
        {
            Content = stackLayoutCategory,
            BackgroundColor = AppColors.WhiteColor,
            BorderColor = AppColors.TextPlaceHolderColor,
            CornerRadius = GpsDimens.ChangeCameraChannelCategoryComboboxCornerRadius,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MaximumHeightRequest = GpsDimens.ChangeCameraChannelCategoryComboboxHeightRequest,
            MinimumHeightRequest = GpsDimens.ChangeCameraChannelCategoryComboboxHeightRequest,
            Padding = Insets(new EdgeInsetsExtension
            {
                Horizontal = Dimens.PaddingLg
            }),
            GestureRecognizers =
                {
                    categoryTap
                }
        };
        #endregion

        #region MAIN STACK
        // Stacks the category picker above the image/video grid and centers the block vertically
        // within the row's third column.
        var mainStack = new VerticalStackLayout()
        {
            Padding = Insets(new EdgeInsetsExtension
            {
                Vertical = Dimens.PaddingSm,
                Horizontal = Dimens.PaddingSm
            }),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = Dimens.SpacingSm,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Children =
            {
                comboBoxCategory,
                new Grid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition (GridLength.Star),
                        new ColumnDefinition (GridLength.Star)
                    },
                    ColumnSpacing = Dimens.SpacingSm,
                    Children =
                    {
                        imageFrame,
                        videoFrame
                    }
                }
            }
        };
        #endregion
        stackLayout.Add(mainStack);
        mainStack.SetValue(Grid.RowProperty, 0);
        mainStack.SetValue(Grid.ColumnProperty, 2);

        // The divider sits in the 1-unit row and spans all 3 columns, separating one row from the
        // next.
        var boxView = new BoxView
        {
            Style = PelleNix.Core.Styles.Styles.SlimLine
        };
        boxView.SetValue(Grid.RowProperty, 1);
        boxView.SetValue(Grid.ColumnSpanProperty, 3);

        stackLayout.Add(boxView);
        return stackLayout;
    }

    /// <summary>
    /// Calls ProvideValue without a service provider and casts the result, so an
    /// EdgeInsetsExtension set up as in XAML yields a Thickness.
    /// </summary>
    private static Thickness Insets(EdgeInsetsExtension insets)
        => (Thickness)((IMarkupExtension)insets).ProvideValue(null);

    /// <summary>
    /// Wraps the key in a TranslateExtension and returns the binding it provides, so SetBinding can
    /// show the localized text for that key.
    /// </summary>
    private static BindingBase Translate(string key)
        => ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
}
