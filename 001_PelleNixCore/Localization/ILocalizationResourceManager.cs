using System.Globalization;

namespace PelleNix.Localization
{
    /// <summary>
    /// Looks up translated texts by key for the current culture.
    /// </summary>
    public interface ILocalizationResourceManager
    {
        string this[string key] { get; }

        /// <summary>
        /// The text for <paramref name="key"/>, or the key itself when no text is found.
        /// </summary>
        string GetValue(string key);

        /// <summary>
        /// Setting it switches the texts to that culture's resource.
        /// </summary>
        CultureInfo CurrentCulture { get; set; }
    }
}
