/*
 * Builds the header and cell content for each column of the hidden-vehicle grid in code. Headers
 * share one style and take a localization key. Text cells bind a property of the row's
 * VehicleHideModel, while the check, history and show-again cells use an icon or templates. The
 * plate cell also binds its text color to the row's Color, which the list view model sets red for
 * the fee message ids.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Syncfusion.Maui.DataGrid;

namespace SylaLor.Core.Features;

/// <summary>
/// The hidden-vehicle grid's columns: vehicle (opens its hide settings), hide status, whether its
/// data still goes to the road authority, history, show-again and the plate (red while its fee is
/// unpaid).
/// </summary>
public partial class VehicleHideListPortrait
{
    private SfDataGrid dataGrid;
    private VehicleHideListPortrait @this;

    /// <summary>
    /// Header methods are static because they depend only on the key; cells that use the instance's
    /// templates are not.
    /// </summary>
    private static object LoadColumn1HeaderTemplate() => Header("COMMON_LABEL_VEHICLE");

    private object LoadColumn1CellTemplate() => LoadHideStatusItemTemplate();

    private static object LoadColumn2HeaderTemplate() => Header("HIDEVEHICLE_GRID_STATUS");

    /// <summary>
    /// Shows the hide-state text that the view model builds from the vehicle's flags.
    /// </summary>
    private static object LoadColumn2CellTemplate() => Cell("HiddenFlagsName");

    private static object LoadColumn3HeaderTemplate() => Header("HIDEVEHICLE_LABEL_TCDB");

    private static object LoadColumn3CellTemplate()
    {
        var icon = new ImageIcon { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Source = "ic_check", IconColor = AppColors.GreenColor, IconSize = Dimens.ImageIconMd };
        // The check appears only while the row's IsBGTForward is true, which the list sets while
        // bit 4 of the vehicle's flags is clear.
        icon.SetBinding(IsVisibleProperty, "IsBGTForward");
        return icon;
    }

    private static object LoadColumn4HeaderTemplate() => Header("HIDEVEHICLE_TITLE_HISTORY");

    /// <summary>
    /// Each call makes a new view from the template, so cells never share one instance.
    /// </summary>
    private object LoadColumn4CellTemplate() => CreateHideHistoryTemplate().CreateContent();

    private static object LoadColumn5HeaderTemplate() => Header("HIDEVEHICLE_MSG_SHOWVEHICLE");

    private object LoadColumn5CellTemplate() => CreateRemoveHideTemplate().CreateContent();

    private static object LoadColumn6HeaderTemplate() => Header("COMMON_LABEL_VEHICLEPLATE");

    private static object LoadColumn6CellTemplate()
    {
        // The cast holds because Cell always builds a CustomLabel.
        var label = (CustomLabel)Cell("VehiclePlate");
        label.SetBinding(Label.TextColorProperty, "Color");
        return label;
    }

    private static View Header(string key)
    {
        var label = new CustomLabel { Padding = Dimens.PaddingXs, TextColor = AppColors.WhiteColor, BackgroundColor = AppColors.PrimaryColor, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
        // The key is handed to the label's ContentKey rather than looked up here.
        label.SetValue(CustomLabel.ContentKeyProperty, key);
        return label;
    }

    private static View Cell(string path)
    {
        var label = new CustomLabel { Padding = Dimens.PaddingXs, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
