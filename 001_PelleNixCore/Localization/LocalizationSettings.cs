using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Maui.Storage;
using PelleNix.Localization.Resources;

namespace PelleNix.Localization
{
    /// <summary>
    /// What ConfigureLocalization is told to do: the resource files to load and whether to restore
    /// the culture the user chose last.
    /// </summary>
    public class LocalizationSettings
    {
        // The app keeps the chosen language as a JSON Locale under this key and share
        // (IGpsSettingsService.CurrentLanguage); vi-VN is its default.
        private const string CultureKey = "CurrentLanguage";
        private const string CultureShare = "PelleNix";
        private const string DefaultCulture = "vi-VN";

        private readonly List<string> _fileNames = new List<string>();
        private bool _restoreLatestCulture;

        /// <summary>
        /// Resource file names embedded in this assembly; the name without extension is a Locale's
        /// IsoCode (us.json is en-US, vn.json is vi-VN).
        /// </summary>
        public void AddResource(List<string> fileNames)
        {
            _fileNames.AddRange(fileNames);
        }

        public void RestoreLatestCulture()
        {
            _restoreLatestCulture = true;
        }

        internal void Apply(LocalizationResourceManager manager)
        {
            foreach (var fileName in _fileNames)
            {
                var name = Path.GetFileNameWithoutExtension(fileName);
                var culture = Locale.All.FirstOrDefault(l => string.Equals(l.IsoCode, name, StringComparison.OrdinalIgnoreCase))?.Code ?? name;
                manager.AddResource(culture, ResourceReader.Read(fileName));
            }

            manager.CurrentCulture = new CultureInfo(_restoreLatestCulture ? ReadSavedCulture() ?? DefaultCulture : DefaultCulture);
        }

        private static string ReadSavedCulture()
        {
            try
            {
                var json = Preferences.Default.Get(CultureKey, (string)null, CultureShare);
                return string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize<Locale>(json)?.Code;
            }
            catch (Exception e) when (e.GetType().Name == "NotImplementedInReferenceAssemblyException")
            {
                // No platform preferences store (the exception type is internal to MAUI): nothing
                // was saved.
                return null;
            }
        }
    }
}
