/*
 * Builds the settings screen in code as one vertical stack of four sections (general, privacy,
 * advanced and language), each under a shaded header. The user-setting, route-time and language
 * lists are filled from bound collections through item-template loaders. Switches, visibility and
 * taps bind by property path to whatever binding context the view inherits, so that context must
 * expose those names. The privacy header and section hide together when IsDeviceSupportBiometric
 * is false. Static helpers build the labels, headers and tappable navigation rows.
 */
namespace SylaLor.Core.Features;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

public partial class SettingsPortrait : ContentView
{
    /// <summary>
    /// Assigns root before building anything, because each item-template loader is given root plus
    /// the chain of containers from its DataTemplate up to this view.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull("root")]
    private void InitializeComponent()
    {
        root = this;

        var layout = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Spacing = Dimens.NoSpacing
        };

        layout.Children.Add(CreateSectionHeader("SETTINGS_LABEL_SETTINGGENARAL"));

        var generalSection = new StackLayout
        {
            Padding = Insets(new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }),
            Spacing = Dimens.NoSpacing
        };

        var mobileUserSettingsList = new VerticalStackLayout { Spacing = Dimens.NoSpacing };
        mobileUserSettingsList.SetBinding(BindableLayout.ItemsSourceProperty, "MobileUserSettings");
        var mobileUserSettingsTemplate = new DataTemplate();
        var mobileUserSettingsLoader = new UserSettingItemTemplate
        {
            root = this,
            parentValues = new object[] { mobileUserSettingsTemplate, mobileUserSettingsList, generalSection, layout, this }
        };
        mobileUserSettingsTemplate.LoadTemplate = mobileUserSettingsLoader.LoadDataTemplate;
        BindableLayout.SetItemTemplate(mobileUserSettingsList, mobileUserSettingsTemplate);
        generalSection.Children.Add(mobileUserSettingsList);

        var routeTimeGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = Dimens.SpacingSm
        };
        var routeTimeLabel = CreateLabel("SETTINGS_LABEL_TIMEONLINEDEFAULT");
        routeTimeLabel.Padding = Insets(new EdgeInsetsExtension { Vertical = Dimens.PaddingSm });
        routeTimeLabel.VerticalTextAlignment = TextAlignment.Center;
        Grid.SetColumn(routeTimeLabel, 0);
        routeTimeGrid.Children.Add(routeTimeLabel);

        var routeTimeSwitch = new Switch
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            OnColor = AppColors.PrimaryColor
        };
        routeTimeSwitch.SetBinding(Switch.IsToggledProperty, "IsEnableRouteSettingTime");
        Grid.SetColumn(routeTimeSwitch, 1);
        routeTimeGrid.Children.Add(routeTimeSwitch);
        generalSection.Children.Add(routeTimeGrid);

        var routeTimeGroup = new RadioButtonGroupView();
        routeTimeGroup.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, Insets(new EdgeInsetsExtension { All = Dimens.PaddingSm }));
        routeTimeGroup.SetBinding(BindableLayout.ItemsSourceProperty, "RouteSettingTimes");
        routeTimeGroup.SetBinding(VisualElement.IsVisibleProperty, "IsEnableRouteSettingTime");
        routeTimeGroup.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
        routeTimeGroup.SetValue(StackBase.SpacingProperty, 25d);
        var routeTimeTemplate = new DataTemplate();
        var routeTimeLoader = new RouteSettingTimeItemTemplate
        {
            root = this,
            parentValues = new object[] { routeTimeTemplate, routeTimeGroup, generalSection, layout, this }
        };
        routeTimeTemplate.LoadTemplate = routeTimeLoader.LoadDataTemplate;
        BindableLayout.SetItemTemplate(routeTimeGroup, routeTimeTemplate);
        generalSection.Children.Add(routeTimeGroup);
        layout.Children.Add(generalSection);

        var privacyHeader = CreateSectionHeader("SETTINGS_LABEL_SETTINGPRIVACY");
        privacyHeader.SetBinding(VisualElement.IsVisibleProperty, "IsDeviceSupportBiometric");
        layout.Children.Add(privacyHeader);

        var privacySection = new StackLayout
        {
            Padding = Insets(new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }),
            Spacing = Dimens.NoSpacing
        };
        privacySection.SetBinding(VisualElement.IsVisibleProperty, "IsDeviceSupportBiometric");

        var biometricGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = Dimens.SpacingSm
        };
        var biometricLabel = CreateLabel("LOGINBIOMETRIC_TITLE");
        biometricLabel.Padding = Insets(new EdgeInsetsExtension { Vertical = Dimens.PaddingSm });
        biometricLabel.VerticalTextAlignment = TextAlignment.Center;
        Grid.SetColumn(biometricLabel, 0);
        biometricGrid.Children.Add(biometricLabel);

        var biometricSwitchHost = new Grid
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(biometricSwitchHost, 1);

        var biometricSwitch = new Switch { OnColor = AppColors.PrimaryColor };
        biometricSwitch.SetBinding(Switch.IsToggledProperty, "IsEnableLoginByBiometric");
        biometricSwitchHost.Children.Add(biometricSwitch);

        var biometricTapArea = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        var biometricTap = new TapGestureRecognizer();
        biometricTap.SetBinding(TapGestureRecognizer.CommandProperty, "ToogleLoginByBiometricSwitchCommand");
        biometricTapArea.GestureRecognizers.Add(biometricTap);
        biometricSwitchHost.Children.Add(biometricTapArea);

        biometricGrid.Children.Add(biometricSwitchHost);
        privacySection.Children.Add(biometricGrid);

        var biometricNote = new CustomLabel
        {
            Padding = Insets(new EdgeInsetsExtension { Bottom = Dimens.PaddingSm }),
            FontSize = Dimens.FontSizeSm,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = AppColors.TextSecondaryColor,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        biometricNote.SetValue(CustomLabel.ContentKeyProperty, "LOGINBIOMETRIC_LABEL_NOTE");
        privacySection.Children.Add(biometricNote);
        layout.Children.Add(privacySection);

        layout.Children.Add(CreateSectionHeader("SETTINGS_LABEL_SETTINGADVANCED"));

        var advancedSection = new StackLayout
        {
            Padding = Insets(new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }),
            Spacing = Dimens.SpacingXs
        };
        advancedSection.Children.Add(CreateNavigationRow("ic_location", "DEFAULTLOCATION_LABEL_TITLE", "PushToSettingDefaultLocationCommand"));
        advancedSection.Children.Add(CreateNavigationRow("ic_alarmclock", "ALERTCONFIG_LABEL_TITLE", "PushToSettingReceiveAlertCommand"));
        layout.Children.Add(advancedSection);

        layout.Children.Add(CreateSectionHeader("SETTINGS_LABEL_SETTINGLANGUAGE"));

        var languageSection = new StackLayout
        {
            Padding = Insets(new EdgeInsetsExtension { Horizontal = Dimens.PaddingSm }),
            Spacing = Dimens.NoSpacing
        };
        var languageList = new VerticalStackLayout { Spacing = Dimens.NoSpacing };
        languageList.SetBinding(BindableLayout.ItemsSourceProperty, "ListLanguage");
        var languageTemplate = new DataTemplate();
        var languageLoader = new LanguageItemTemplate
        {
            root = this,
            parentValues = new object[] { languageTemplate, languageList, languageSection, layout, this }
        };
        languageTemplate.LoadTemplate = languageLoader.LoadDataTemplate;
        BindableLayout.SetItemTemplate(languageList, languageTemplate);
        languageSection.Children.Add(languageList);
        layout.Children.Add(languageSection);

        Content = layout;
    }

    /// <summary>
    /// Turns an EdgeInsetsExtension into a Thickness by calling its ProvideValue directly with a
    /// null service provider, so the extension must not need one.
    /// </summary>
    private static Thickness Insets(EdgeInsetsExtension insets)
    {
        return (Thickness)((IMarkupExtension)insets).ProvideValue(null);
    }

    private static CustomLabel CreateLabel(string contentKey)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        label.SetValue(CustomLabel.ContentKeyProperty, contentKey);
        return label;
    }

    /// <summary>
    /// Wraps a medium-size primary-coloured label in a padded StackLayout whose background is the
    /// placeholder colour.
    /// </summary>
    private static StackLayout CreateSectionHeader(string contentKey)
    {
        var title = CreateLabel(contentKey);
        title.FontSize = Dimens.FontSizeMd;
        title.TextColor = AppColors.TextPrimaryColor;
        title.VerticalTextAlignment = TextAlignment.Center;

        var header = new StackLayout
        {
            Padding = Dimens.PaddingSm,
            BackgroundColor = AppColors.TextPlaceHolderColor
        };
        header.Children.Add(title);
        return header;
    }

    /// <summary>
    /// Makes the whole row tappable, running the command bound at commandPath, with icon and title
    /// on the left and a chevron on the right.
    /// </summary>
    private static Grid CreateNavigationRow(string iconSource, string titleKey, string commandPath)
    {
        var row = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = Dimens.SpacingSm
        };
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        row.GestureRecognizers.Add(tap);

        var titleGrid = new Grid
        {
            Padding = Insets(new EdgeInsetsExtension { Vertical = Dimens.PaddingSm }),
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star)),
            ColumnSpacing = Dimens.SpacingSm
        };
        Grid.SetColumn(titleGrid, 0);

        var icon = new ImageIcon
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        icon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
        icon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
        icon.SetValue(ImageIcon.SourceProperty, iconSource);
        Grid.SetColumn(icon, 0);
        titleGrid.Children.Add(icon);

        var title = CreateLabel(titleKey);
        Grid.SetColumn(title, 1);
        titleGrid.Children.Add(title);
        row.Children.Add(titleGrid);

        var chevron = new ImageIcon
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        chevron.SetValue(ImageIcon.IconColorProperty, AppColors.TextSecondaryColor);
        // A 90-degree rotation turns the up-pointing chevron icon sideways.
        chevron.SetValue(ImageIcon.IconRotationProperty, 90d);
        chevron.SetValue(ImageIcon.SourceProperty, "ic_chevronup");
        Grid.SetColumn(chevron, 1);
        row.Children.Add(chevron);

        return row;
    }
}
