/*
 * Loads one embedded JSON resource into a key/text table, which LocalizationSettings.Apply stores
 * under its culture.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace PelleNix.Localization.Resources
{
    /// <summary>
    /// Reads the resource files embedded in this assembly (Resources/*.json, flat key/text objects).
    /// </summary>
    internal static class ResourceReader
    {
        internal static Dictionary<string, string> Read(string fileName)
        {
            // Names are prefixed with the namespace, so us.json is looked up as
            // PelleNix.Localization.Resources.us.json.
            var name = $"{typeof(ResourceReader).Namespace}.{fileName}";
            // A missing resource throws, so ConfigureLocalization fails instead of showing raw
            // keys.
            using var stream = typeof(ResourceReader).Assembly.GetManifestResourceStream(name)
                ?? throw new FileNotFoundException($"No embedded resource named {name}.", fileName);
            return JsonSerializer.Deserialize<Dictionary<string, string>>(stream);
        }
    }
}
