/*
 * Holds one shared instance of each app colour, created once when the class is first used. Widgets
 * take their defaults from it: CheckBoxView uses PrimaryColor, WhiteColor and TextPrimaryColor,
 * and BasePopup uses PoupUpColor behind its card.
 */
namespace PelleNix.Core.Styles;

/// <summary>
/// The colour palette (the app theme's colours), read through x:Static in XAML and directly in code.
/// </summary>
public static class AppColors
{
    public static readonly Color PrimaryColor = Color.FromArgb("#00A9A5");
    /// <summary>
    /// These three alias the built-in colours so every colour can be reached through this one
    /// class.
    /// </summary>
    public static readonly Color WhiteColor = Colors.White;
    public static readonly Color BlackColor = Colors.Black;
    public static readonly Color Transparent = Colors.Transparent;
    public static readonly Color TextPrimaryColor = Color.FromArgb("#2F3542");
    public static readonly Color TextSecondaryColor = Color.FromArgb("#57606F");
    public static readonly Color TextPlaceHolderColor = Color.FromArgb("#C9C9C9");
    public static readonly Color RedColor = Color.FromArgb("#FF3B30");
    public static readonly Color BlueColor = Color.FromArgb("#1876D3");
    public static readonly Color GreenColor = Color.FromArgb("#34C759");
    public static readonly Color YellowColor = Color.FromArgb("#FFCC00");
    public static readonly Color OrangeColor = Color.FromArgb("#F2994A");
    public static readonly Color WarningColor = Color.FromArgb("#FF9900");
    public static readonly Color GrayColor = Color.FromArgb("#F3F3F3");
    public static readonly Color Grey10 = Color.FromArgb("#F5F5F5");
    public static readonly Color Grey70 = Color.FromArgb("#616161");
    /// <summary>
    /// Set as the page background in BasePopup's constructor, so it covers the screen around the
    /// card.
    /// </summary>
    public static readonly Color PoupUpColor = Color.FromArgb("#80000000");
    public static readonly Color ProgressDisabledColor = Color.FromArgb("#E0E0E0");
}
