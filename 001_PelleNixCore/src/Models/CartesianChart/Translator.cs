using PelleNix.Localization;

namespace PelleNix.Core.Models.CartesianChart;

/// <summary>
/// The chart's axis titles in the current language.
/// </summary>
public static class Translator
{
    public static string TimeOfTemp => LocalizationResourceManager.Current["CARTESIANCHART_LABEL_TIMEOFTEMP"];

    public static string Temperature => LocalizationResourceManager.Current["CARTESIANCHART_LABEL_TEMPERATURE"];
}
