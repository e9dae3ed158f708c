namespace SylaLor.Core.Constants
{
    /// <summary>
    /// Font sizes used from XAML, each with the value for the dark theme.
    /// </summary>
    public static class FontSizeConstants
    {
        public const double Title4 = 16;
        public const double Title4Dark = 16;
        public const double DetailLable = 12;
        public const double DetailLableDark = 12;
    }
}
