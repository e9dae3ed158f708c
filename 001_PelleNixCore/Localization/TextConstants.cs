namespace PelleNix.Localization;

/// <summary>
/// Localization keys the framework itself uses; each value is its own name.
/// </summary>
public static class TextConstants
{
    public const string COMMON_LABEL_NOTIFICATION = nameof(COMMON_LABEL_NOTIFICATION);
}
