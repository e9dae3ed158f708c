/*
 * Defines the layout scale as compile-time constants, so XAML x:Static and code read the same
 * numbers. Spacing, padding and margin share one step scale of 4, 8, 12, 16 and 24. Several sizes
 * pair up: a corner radius that is half the matching box size gives a circle. Values whose types
 * cannot be constants are static readonly fields instead.
 */
namespace PelleNix.Core.Styles;

/// <summary>
/// The framework's sizes. Values are doubles, which XAML and code also take as uniform Thickness
/// and CornerRadius values.
/// </summary>
public static class Dimens
{
    #region spacing
    public const double NoSpacing = 0;
    public const double SpacingXs = 4;
    public const double SpacingSm = 8;
    public const double SpacingMd = 12;
    public const double SpacingLg = 16;
    public const double SpacingXl = 24;
    #endregion

    #region padding and margin
    public const double NoPadding = 0;
    public const double PaddingXs = 4;
    public const double PaddingSm = 8;
    public const double PaddingMd = 12;
    public const double PaddingLg = 16;
    public const double PaddingXl = 24;
    public const double NoMargin = 0;
    public const double MarginXs = 4;
    public const double MarginSm = 8;
    public const double MarginMd = 12;
    public const double MarginLg = 16;
    public const double MarginXl = 24;
    public const double MarginXxl = 32;
    public const double BtnPadding0 = 0;
    public const double BtnPaddingSmd = 6;
    public const double BtnPaddingMd = 10;
    public const double BasePopupPadding = 16;
    public const double BottomSheetPadding = 12;
    /// <summary>
    /// Thickness is a struct and cannot be const, so this is a static readonly field.
    /// </summary>
    public static readonly Thickness IconButtonMargin = new(0);
    #endregion

    #region font size
    public const double FontSizeXs = 10;
    public const double FontSizeSm = 12;
    public const double FontSizeMd = 14;
    public const double FontSizeLg = 16;
    public const double FontSizeXl = 20;
    public const double FontSizeXxl = 24;
    public const double TextCaption = 12;
    public const double TextBodySmall = 12;
    public const double TextBodyMedium = 14;
    public const double TextListContent = 14;
    public const double TextLg = 40;
    public const double FontIconXl = 40;
    #endregion

    #region icons and buttons
    public const double ImageIconXs = 12;
    public const double ImageIconSm = 16;
    public const double ImageIconMd = 24;
    public const double ImageIconLg = 32;
    public const double ImageIconXl = 48;
    public const double ImageIconTablet = 64;
    public const double IconButtonHeightXs = 24;
    public const double IconButtonWidthXs = 24;
    public const double IconButtonHeightSm = 36;
    public const double IconButtonWidthSm = 36;
    public const double IconButtonHeightMd = 48;
    public const double IconButtonWidthMd = 48;
    /// <summary>
    /// Each icon radius is half the matching button size (24, 36 and 48), so those buttons render
    /// as circles.
    /// </summary>
    public const double IconCornerRadiusXs = 12;
    public const double IconCornerRadiusSm = 18;
    public const double IconCornerRadiusMd = 24;
    public const double ButtonHeight = 48;
    public const double ButtonHeightSm = 40;
    public const double ButtonCornerRadius = 8;
    public const double ButtonCornerRadiusXxs = 2;
    public const double BottomSheetCloseButtonWidth = 32;
    public const double BottomSheetCloseButtonHeight = 32;
    /// <summary>
    /// Half of the 32 close-button width, which gives a circular button.
    /// </summary>
    public const double BottomSheetCloseButtonCornerRadius = 16;
    public const double BottomSheetCloseButtonIconSize = 16;
    /// <summary>
    /// The default box size of CheckBoxView; its round check types use half of it, 12, as the
    /// corner radius.
    /// </summary>
    public const double BoxSizeRequest = 24;
    #endregion

    #region inputs and rows
    public const double EntryHeight = 44;
    /// <summary>
    /// These two radii are float, while the other sizes here are double.
    /// </summary>
    public const float EntryCornerRadius = 8;
    public const double EditorHeight = 100;
    public const float EditorCornerRadius = 8;
    public const double DateTimeCornerRadiusSm = 8;
    public const double CalendarHeight = 320;
    public const double SpinerTimeHeight = 150;
    public const double RowXS = 24;
    public const double Row2XS = 32;
    public const double RowMd = 48;
    public const double Col3 = 90;
    public const double Col5 = 150;
    public const double StrokeThicknessXs = 1;
    #endregion

    #region shadow
    /// <summary>
    /// Point cannot be const either; it offsets the shadow by 0 horizontally and 2 vertically.
    /// </summary>
    public static readonly Point Offset = new(0, 2);
    public const float Opacity = 0.2f;
    /// <summary>
    /// Opacity and ShadowOpacity hold the same value.
    /// </summary>
    public const float ShadowOpacity = 0.2f;
    public const float ShadowBlur = 4;
    #endregion
}
