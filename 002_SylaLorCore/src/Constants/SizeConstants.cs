namespace SylaLor.Core.Constants
{
    /// <summary>
    /// Sizes used from XAML, each with the value for the dark theme.
    /// </summary>
    public static class SizeConstants
    {
        public const double TextSizeMedium = 14;
        public const double TextSizeMediumDark = 14;
        public const double VeryThinSeparate = 1;
        public const double VeryThinSeparateDark = 1;
        public static readonly CornerRadius PopupCornerRadius = new(16);
        public static readonly CornerRadius PopupCornerRadiusDark = new(16);
    }
}
