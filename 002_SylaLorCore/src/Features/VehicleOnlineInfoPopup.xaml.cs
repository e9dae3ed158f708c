/*
 * Builds a bottom-sheet popup entirely in code. It has a header with the vehicle code, an expand
 * chevron and a close button. Beneath it sits either a collapsed info panel (time, address, a
 * status grid and a menu strip) or an expanded scrolling menu of favourites and grouped items.
 * Both panels share row 1 of the root grid, and the IsExpandMoreMenu binding shows exactly one of
 * them, the info panel through an inverting converter. Every value and command binds by path to
 * the page's binding context.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Mopups.Animations;
using Mopups.Enums;
using Mopups.Pages;
using SylaLor.Entities.TranslateKeys;
using AppStyles = PelleNix.Core.Styles.Styles;

namespace SylaLor.Core.Features;

public partial class VehicleOnlineInfoPopup : PopupPage
{
    #region Fields
    private VehicleOnlineInfoPopup carInfoView;
    private Border content;
    private ImageIcon expand;
    private IconButton backbutton;
    private CustomLabel lblVelocity;
    private CustomLabel txtVelocity;
    private CustomLabel lblEngine;
    private CustomLabel lblAirCondition;
    private CustomLabel lblRpm;
    private CustomLabel lblCarDoor;
    #endregion

    #region Private Methods
    private void InitializeComponent()
    {
        carInfoView = this;

        var groupMenuLabelStyle = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.StartAndExpand },
                new Setter { Property = Label.TextTransformProperty, Value = TextTransform.Uppercase },
                new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.None },
                new Setter { Property = Label.FontSizeProperty, Value = Dimens.FontSizeLg },
                new Setter { Property = Label.TextColorProperty, Value = AppColors.PrimaryColor },
                new Setter { Property = Label.FontFamilyProperty, Value = "FontFamilyBold" },
            }
        };

        Resources = new ResourceDictionary
        {
            { "GroupMenuLabel", groupMenuLabelStyle },
            { "ItemTemplate", new DataTemplate(LoadItemTemplate) },
        };

        BackgroundColor = Colors.Transparent;
        BackgroundInputTransparent = true;
        CloseWhenBackgroundIsClicked = false;
        HasSystemPadding = false;
        ZIndex = 0;
        Animation = new MoveAnimation
        {
            DurationIn = 300,
            DurationOut = 300,
            EasingIn = Easing.SinOut,
            EasingOut = Easing.SinIn,
            HasBackgroundAnimation = true,
            PositionIn = MoveAnimationOptions.Bottom,
            PositionOut = MoveAnimationOptions.Bottom,
        };

        // Header: vehicle code, expand toggle and close button
        var vehicleCode = new IconWithLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
        };
        vehicleCode.SetValue(IconWithLabel.FontAttributesProperty, FontAttributes.Bold);
        vehicleCode.SetValue(IconWithLabel.IconProperty, "ic_vehicle");
        vehicleCode.SetValue(IconWithLabel.IconSizeProperty, Dimens.ImageIconMd);
        vehicleCode.SetBinding(IconWithLabel.TextProperty, "CarActive.PrivateCode");

        expand = new ImageIcon();
        expand.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
        expand.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconSm);
        expand.SetValue(ImageIcon.SourceProperty, "ic_chevronup");
        var expandTap = new TapGestureRecognizer();
        expandTap.SetBinding(TapGestureRecognizer.CommandProperty, "ExpandMenuCommand");
        expandTap.Tapped += ExpandMenuTapped;
        expand.GestureRecognizers.Add(expandTap);

        var titleStack = new HorizontalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Children = { vehicleCode, expand },
        };

        backbutton = new IconButton
        {
            BackgroundColor = Colors.Transparent,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
        };
        backbutton.SetValue(IconButton.IconProperty, "ic_close");
        backbutton.SetValue(IconButton.IconBackgroundColorProperty, AppColors.PrimaryColor);
        backbutton.SetValue(IconButton.IconButtonHeightProperty, Dimens.BottomSheetCloseButtonWidth);
        backbutton.SetValue(IconButton.IconButtonWidthProperty, Dimens.BottomSheetCloseButtonHeight);
        backbutton.SetValue(IconButton.IconColorProperty, AppColors.WhiteColor);
        backbutton.SetValue(IconButton.IconCornerRadiusProperty, Dimens.BottomSheetCloseButtonCornerRadius);
        backbutton.SetBinding(IconButton.IconPressCommandProperty, "ClosePopupCommand");
        backbutton.IconSize = Dimens.BottomSheetCloseButtonIconSize;

        var headerGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
            },
        };
        headerGrid.Add(titleStack, 0, 0);
        headerGrid.Add(backbutton, 1, 0);

        // Collapsed info: time, address and status
        var vehicleTime = new IconWithLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
        };
        vehicleTime.SetValue(IconWithLabel.IconProperty, "ic_clock24");
        vehicleTime.SetValue(IconWithLabel.IconSizeProperty, Dimens.FontSizeXl);
        vehicleTime.SetBinding(IconWithLabel.TextProperty, new Binding("CarActive.VehicleTime", converter: AppConverters.DateTimeConverter));

        var vehicleAddress = new IconWithLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
        };
        vehicleAddress.SetValue(IconWithLabel.IconProperty, "ic_location");
        vehicleAddress.SetValue(IconWithLabel.IconSizeProperty, Dimens.FontSizeXl);
        vehicleAddress.SetValue(IconWithLabel.LineBreakModeProperty, LineBreakMode.TailTruncation);
        vehicleAddress.SetValue(IconWithLabel.MaxLinesProperty, 2);
        vehicleAddress.SetBinding(IconWithLabel.TextProperty, "CurrentAddress");

        lblVelocity = new CustomLabel();
        txtVelocity = new CustomLabel();
        txtVelocity.SetBinding(Label.TextProperty, new Binding("CarActive.Velocity", converter: AppConverters.SpeedConverter));
        var velocityCell = CreateStatusCell(0, lblVelocity, "ONLINE_LABEL_VELOCITY", txtVelocity);

        lblEngine = new CustomLabel();
        var engineValue = new CustomLabel();
        engineValue.SetBinding(CustomLabel.ContentKeyProperty, "EngineState");
        var engineCell = CreateStatusCell(2, lblEngine, "ONLINE_LABEL_ENGINE", engineValue);

        lblAirCondition = new CustomLabel();
        var airConditionValue = new CustomLabel();
        airConditionValue.SetBinding(CustomLabel.ContentKeyProperty, "AirConditioner");
        var airConditionCell = CreateStatusCell(4, lblAirCondition, "ONLINE_LABEL_AIRCONDITION", airConditionValue);
        airConditionCell.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: GpsConverters.IsUseRpmConverter, converterParameter: "true"));

        lblRpm = new CustomLabel();
        var rpmValue = new CustomLabel();
        rpmValue.SetBinding(Label.TextProperty, "CarActive.Rpm");
        var rpmCell = CreateStatusCell(4, lblRpm, "ONLINE_LABEL_RPM", rpmValue);
        rpmCell.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: GpsConverters.IsUseRpmConverter));

        lblCarDoor = new CustomLabel();
        var carDoorValue = new CustomLabel();
        carDoorValue.SetBinding(Label.TextProperty, new Binding("CarActive.State", converter: GpsConverters.DoorOpenConverter));
        var carDoorCell = CreateStatusCell(6, lblCarDoor, "ONLINE_LABEL_CARDOOR", carDoorValue);

        var statusGrid = new Grid
        {
            HeightRequest = GpsDimens.BoxCarInfoDetailStatusHeight,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
            },
        };
        statusGrid.Children.Add(velocityCell);
        statusGrid.Children.Add(CreateSeparator(1, 0.5));
        statusGrid.Children.Add(engineCell);
        statusGrid.Children.Add(CreateSeparator(3, 1d));
        statusGrid.Children.Add(airConditionCell);
        statusGrid.Children.Add(rpmCell);
        statusGrid.Children.Add(CreateSeparator(5, 1d));
        statusGrid.Children.Add(carDoorCell);

        var statusSection = new VerticalStackLayout
        {
            Spacing = Dimens.NoSpacing,
            Children =
            {
                new BoxView { Style = AppStyles.SlimLine },
                statusGrid,
                new BoxView { Style = AppStyles.SlimLine },
            },
        };

        var menuFlex = new FlexLayout { JustifyContent = FlexJustify.SpaceAround };
        menuFlex.SetBinding(BindableLayout.ItemsSourceProperty, "ListMenu");
        BindableLayout.SetItemTemplate(menuFlex, new DataTemplate(LoadMenuItemTemplate));

        var infoStack = new VerticalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = { vehicleTime, vehicleAddress, statusSection, menuFlex },
        };
        infoStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpandMoreMenu", converter: AppConverters.InverterBooleanConverter));

        // Expanded menu: favourites and menu groups
        var favouriteMenu = new MenuItemCardView { Padding = Dimens.PaddingSm };
        favouriteMenu.SetBinding(MenuItemCardView.ItemTapCommandProperty, "TapItemMenuCommand");
        favouriteMenu.SetBinding(MenuItemCardView.ItemsSourceProperty, new Binding("ListAppMenu", BindingMode.OneWay, GpsConverters.FavMenuFilterConverter));

        var menuGroups = new StackLayout
        {
            Spacing = Dimens.NoSpacing,
            Children =
            {
                new VerticalStackLayout
                {
                    Spacing = Dimens.SpacingSm,
                    Children = { favouriteMenu },
                },
                CreateMenuGroup("LABEL_CAMERA_TITLE", "2022", groupMenuLabelStyle),
                CreateMenuGroup("LABEL_REPORT_TITLE", "2023", groupMenuLabelStyle),
                CreateMenuGroup("LABEL_FEATURE_TITLE", "1003", groupMenuLabelStyle),
            },
        };

        var moreMenuSection = new VerticalStackLayout
        {
            Margin = new Thickness(0, Dimens.MarginSm, 0, 0),
            Children = { new ScrollView { Content = menuGroups } },
        };
        moreMenuSection.SetBinding(VisualElement.IsVisibleProperty, "IsExpandMoreMenu");

        var rootGrid = new Grid
        {
            BackgroundColor = AppColors.WhiteColor,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
            },
        };
        rootGrid.Add(headerGrid, 0, 0);
        rootGrid.Add(infoStack, 0, 1);
        rootGrid.Add(moreMenuSection, 0, 1);

        content = new Border
        {
            Padding = new Thickness(Dimens.PaddingSm, Dimens.PaddingSm, Dimens.PaddingSm, Dimens.PaddingLg),
            BackgroundColor = Colors.White,
            InputTransparent = false,
            StrokeThickness = 0d,
            VerticalOptions = LayoutOptions.EndAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10d, 10d, 0d, 0d) },
            Content = rootGrid,
        };

        Content = content;
    }

    /// <summary>
    /// Styles the title and value labels alike and stacks them, and the title text comes from the
    /// translation key. The cell is tagged with a grid column but not added, so the caller must add
    /// it to the grid, for example velocity at column 0.
    /// </summary>
    private static VerticalStackLayout CreateStatusCell(int column, CustomLabel title, string titleKey, CustomLabel value)
    {
        title.SetValue(CustomLabel.ContentKeyProperty, titleKey);
        title.FontSize = 13d;
        title.HorizontalTextAlignment = TextAlignment.Center;
        title.LineBreakMode = LineBreakMode.TailTruncation;
        title.TextColor = AppColors.TextSecondaryColor;
        title.TextTransform = TextTransform.Uppercase;

        value.FontSize = 13d;
        value.HorizontalTextAlignment = TextAlignment.Center;
        value.LineBreakMode = LineBreakMode.TailTruncation;
        value.TextColor = AppColors.TextPrimaryColor;

        var cell = new VerticalStackLayout
        {
            Padding = Dimens.PaddingXs,
            BackgroundColor = Colors.White,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Children = { title, value },
        };
        Grid.SetColumn(cell, column);
        return cell;
    }

    /// <summary>
    /// Separators sit in the Auto columns 1, 3 and 5, so their WidthRequest (0.5 or 1) sets each
    /// column's width.
    /// </summary>
    private static BoxView CreateSeparator(int column, double width)
    {
        var separator = new BoxView
        {
            WidthRequest = width,
            Color = AppColors.GrayColor,
        };
        Grid.SetColumn(separator, column);
        return separator;
    }

    private static VerticalStackLayout CreateMenuGroup(string titleKey, string groupParameter, Style titleStyle)
    {
        var title = new CustomLabel
        {
            Margin = new Thickness(Dimens.MarginSm, 0),
            Style = titleStyle,
        };
        title.SetValue(CustomLabel.ContentKeyProperty, titleKey);

        var menu = new MenuItemCardView { Padding = Dimens.PaddingSm };
        menu.SetBinding(MenuItemCardView.ItemTapCommandProperty, "TapItemMenuCommand");
        // Every group filters the same ListAppMenu through MenuFilterConverter with its own group
        // parameter.
        menu.SetBinding(MenuItemCardView.ItemsSourceProperty, new Binding("ListAppMenu", BindingMode.OneWay, GpsConverters.MenuFilterConverter, groupParameter));

        return new VerticalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = { title, menu },
        };
    }
    #endregion
}
