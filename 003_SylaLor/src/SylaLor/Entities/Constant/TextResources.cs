using PelleNix.Localization;

namespace SylaLor.Entities.Constant
{
    /// <summary>
    /// Texts shown outside a screen's own labels, in the current language.
    /// </summary>
    public static class TextResources
    {
        /// <summary>
        /// The busy indicator's text while a request runs.
        /// </summary>
        public static string ProcessingText => LocalizationResourceManager.Current["COMMON_LABEL_PROCESSING"];
    }
}
