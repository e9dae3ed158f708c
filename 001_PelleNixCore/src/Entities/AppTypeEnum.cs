namespace PelleNix.Entities;

/// <summary>
/// App build ids as compared with App.AppType. An id the app's MobileAppType also lists has the
/// same value there; TelvaRio and PelraNex are builds outside that list.
/// </summary>
public static class AppTypeEnum
{
    public const int GPS = 1;
    public const int TelvaRio = 12;
    public const int PelraNex = 13;
}
