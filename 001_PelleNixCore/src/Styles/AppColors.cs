namespace PelleNix.Core.Styles;

/// <summary>
/// The framework's colour palette, read through x:Static in XAML and directly in code.
/// </summary>
public static class AppColors
{
    public static readonly Color PrimaryColor = Color.FromArgb("#0D47A1");
    public static readonly Color WhiteColor = Colors.White;
    public static readonly Color BlackColor = Colors.Black;
    public static readonly Color Transparent = Colors.Transparent;
    public static readonly Color TextPrimaryColor = Color.FromArgb("#212121");
    public static readonly Color TextSecondaryColor = Color.FromArgb("#757575");
    public static readonly Color TextPlaceHolderColor = Color.FromArgb("#BDBDBD");
    public static readonly Color RedColor = Color.FromArgb("#E53935");
    public static readonly Color BlueColor = Color.FromArgb("#1E88E5");
    public static readonly Color GreenColor = Color.FromArgb("#43A047");
    public static readonly Color YellowColor = Color.FromArgb("#FDD835");
    public static readonly Color OrangeColor = Color.FromArgb("#FB8C00");
    public static readonly Color WarningColor = Color.FromArgb("#FFA000");
    public static readonly Color GrayColor = Color.FromArgb("#9E9E9E");
    public static readonly Color Grey10 = Color.FromArgb("#F5F5F5");
    public static readonly Color Grey70 = Color.FromArgb("#616161");
    public static readonly Color PoupUpColor = Color.FromArgb("#80000000");
    public static readonly Color ProgressDisabledColor = Color.FromArgb("#E0E0E0");
}
