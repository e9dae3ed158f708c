/*
 * Builds in code a portrait view on a three-row grid: a toolbar with a vehicle combobox and
 * search, filter and Excel buttons, an options row with a checkbox and a debt warning, and a data
 * grid that shares its last row with an empty view. Controls bind by path to the inherited binding
 * context, which supplies the commands, flags and the ListVehicleHide list. The grid and the empty
 * view take their visibility from two converters on that same list. Small static helpers wrap
 * markup extensions and repeated settings.
 */
using PelleNix.Core.Converters;
using PelleNix.Core.Fonts;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using PelleNix.Utilities;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.DataGrid;
using System;
using AppColors = PelleNix.Core.Styles.AppColors;
using AppConverters = PelleNix.Core.Styles.AppConverters;
using Dimens = PelleNix.Core.Styles.Dimens;
using Widgets = SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

[XamlFilePath("Features\\HideVehicle\\Views\\PortraitLayouts\\VehicleHideListPortrait.xaml")]
public partial class VehicleHideListPortrait : ContentView
{
    /// <summary>
    /// The view and dataGrid are registered in the name scope so that they can be found by name.
    /// </summary>
    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("this", this);
        if (StyleId == null)
        {
            StyleId = "this";
        }

        var rootGrid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            RowSpacing = Dimens.SpacingMd
        };

        var toolbarGrid = new Grid
        {
            Margin = Insets(new EdgeInsetsExtension { Horizontal = Dimens.MarginSm, Top = Dimens.MarginSm }),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)
            },
            ColumnSpacing = Dimens.SpacingSm
        };
        Grid.SetRow(toolbarGrid, 0);

        var vehicleCombobox = new Widgets.VehicleCombobox
        {
            HeightRequest = Dimens.IconButtonHeightSm,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(vehicleCombobox, 0);
        Grid.SetColumn(vehicleCombobox, 0);
        vehicleCombobox.SetBinding(ComboboxView.PlaceholderProperty, Translate("WIDGETS_LABEL_SELECTVEHICLE"));
        vehicleCombobox.SetBinding(ComboboxView.TappedCommandProperty, "SelectVehicleNoHideCommand");
        vehicleCombobox.SetBinding(Widgets.VehicleCombobox.TextProperty, "VehicleSelect.PrivateCode");
        toolbarGrid.Children.Add(vehicleCombobox);

        toolbarGrid.Children.Add(CreateIconButton("ic_search", 1, "SearchVehicleHideCommand"));
        toolbarGrid.Children.Add(CreateIconButton("ic_filter", 2, "GotoFilterPageCommand"));
        toolbarGrid.Children.Add(CreateIconButton("ic_excel", 3, "ExportToExcelCommand"));
        rootGrid.Children.Add(toolbarGrid);

        var optionsLayout = new StackLayout
        {
            Margin = Insets(new EdgeInsetsExtension { Horizontal = Dimens.MarginSm }),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(optionsLayout, 1);

        var hideNotificationCheckBox = new CheckBoxView();
        hideNotificationCheckBox.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        hideNotificationCheckBox.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        hideNotificationCheckBox.BoxSizeRequest = Dimens.BoxSizeRequest;
        hideNotificationCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, "IsHideNotificationDebtVehicle");
        hideNotificationCheckBox.SetBinding(CheckBoxView.TextProperty, Translate("HIDEVEHICLE_CHECKBOX_TURN_OFF_NOTIFY_DEBT_HIDE_VEHICLE"));
        hideNotificationCheckBox.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        hideNotificationCheckBox.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Check);
        optionsLayout.Children.Add(hideNotificationCheckBox);

        var debtWarningLabel = new CustomLabel();
        debtWarningLabel.SetValue(CustomLabel.ContentKeyProperty, "HIDEVEHICLE_LABEL_TIP_DEBT_VEHICLE");
        debtWarningLabel.FontAttributes = FontAttributes.Italic;
        debtWarningLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        debtWarningLabel.SetBinding(IsVisibleProperty, "IsShowWarningDebt");
        debtWarningLabel.TextColor = AppColors.RedColor;
        optionsLayout.Children.Add(debtWarningLabel);
        rootGrid.Children.Add(optionsLayout);

        dataGrid = new SfDataGrid
        {
            Margin = Insets(new EdgeInsetsExtension { Horizontal = Dimens.MarginXs }),
            AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        nameScope.RegisterName("dataGrid", dataGrid);
        if (dataGrid.StyleId == null)
        {
            dataGrid.StyleId = "dataGrid";
        }
        Grid.SetRow(dataGrid, 2);
        dataGrid.SetBinding(IsVisibleProperty, new Binding("ListVehicleHide", converter: AppConverters.HasDataConverter));
        dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "ListVehicleHide");
        dataGrid.Columns.Add(CreateTemplateColumn("PrivateCode", LoadColumn1HeaderTemplate, LoadColumn1CellTemplate));
        dataGrid.Columns.Add(CreateTemplateColumn("SumPourCount", LoadColumn2HeaderTemplate, LoadColumn2CellTemplate));
        dataGrid.Columns.Add(CreateTemplateColumn("DateSend", LoadColumn3HeaderTemplate, LoadColumn3CellTemplate));
        dataGrid.Columns.Add(CreateTemplateColumn("IsBGTForward", LoadColumn4HeaderTemplate, LoadColumn4CellTemplate));
        dataGrid.Columns.Add(CreateTemplateColumn("IsBGTForward", LoadColumn5HeaderTemplate, LoadColumn5CellTemplate));
        dataGrid.Columns.Add(CreateTemplateColumn("IsHiddenTranport", LoadColumn6HeaderTemplate, LoadColumn6CellTemplate));
        rootGrid.Children.Add(dataGrid);

        var emptyView = new Widgets.EmptyView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(emptyView, 2);
        emptyView.SetBinding(IsVisibleProperty, new Binding("ListVehicleHide", converter: AppConverters.IsEmptyDataConverter));
        rootGrid.Children.Add(emptyView);

        @this = this;
        Content = rootGrid;
    }

    private static Thickness Insets(EdgeInsetsExtension insets)
    {
        return (Thickness)((IMarkupExtension)insets).ProvideValue(null);
    }

    private static BindingBase Translate(string key)
    {
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
    }

    private static IconButton CreateIconButton(string icon, int column, string commandPath)
    {
        var button = new IconButton();
        Grid.SetColumn(button, column);
        button.SetValue(IconButton.IconProperty, icon);
        button.SetValue(IconButton.IconBackgroundColorProperty, AppColors.PrimaryColor);
        button.SetValue(IconButton.IconButtonHeightProperty, Dimens.IconButtonHeightSm);
        button.SetValue(IconButton.IconButtonWidthProperty, Dimens.IconButtonWidthSm);
        button.SetValue(IconButton.IconColorProperty, AppColors.WhiteColor);
        button.SetValue(IconButton.IconCornerRadiusProperty, Dimens.IconCornerRadiusSm);
        button.SetBinding(IconButton.IconPressCommandProperty, commandPath);
        return button;
    }

    /// <summary>
    /// Each column sizes to its header and centres its cells. DataTemplate calls the given
    /// factories each time it creates header or cell content.
    /// </summary>
    private static DataGridTemplateColumn CreateTemplateColumn(string mappingName, Func<object> loadHeader, Func<object> loadCell)
    {
        return new DataGridTemplateColumn
        {
            CellTextAlignment = TextAlignment.Center,
            ColumnWidthMode = ColumnWidthMode.FitByHeader,
            MappingName = mappingName,
            HeaderTemplate = new DataTemplate(loadHeader),
            CellTemplate = new DataTemplate(loadCell)
        };
    }
}
