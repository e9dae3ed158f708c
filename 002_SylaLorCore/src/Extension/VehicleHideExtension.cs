using System.Collections.Generic;
using PelleNix.Localization;

namespace SylaLor.Core.Extension
{
    /// <summary>
    /// A vehicle's hide flags: 1 hidden on the online map, 2 hidden from every feature, 4 data
    /// forwarding to the road administration stopped; 0 shown.
    /// </summary>
    public static class VehicleHideExtension
    {
        private const int HiddenOnlinePage = 1;
        private const int HiddenAllFeature = 2;
        private const int ForwardStopped = 4;

        public static bool IsHiddenOnlinePage(this int flags) => (flags & HiddenOnlinePage) != 0;

        public static bool IsHiddenAllFeature(this int flags) => (flags & HiddenAllFeature) != 0;

        /// <summary>
        /// The flags as text in the current language, e.g. "Hide the vehicle in all features, Stop
        /// sending data to the road authority".
        /// </summary>
        public static string GetHiddenFlagsName(this int flags)
        {
            var names = new List<string>();
            if (flags.IsHiddenAllFeature())
            {
                names.Add(LocalizationResourceManager.Current["HIDEVEHICLE_MSG_HIDEALLFEATURE"]);
            }
            else if (flags.IsHiddenOnlinePage())
            {
                names.Add(LocalizationResourceManager.Current["HIDEVEHICLE_MSG_HIDEONLINE"]);
            }
            else
            {
                names.Add(LocalizationResourceManager.Current["HIDEVEHICLE_MSG_SHOWVEHICLE"]);
            }
            if ((flags & ForwardStopped) != 0)
            {
                names.Add(LocalizationResourceManager.Current["HIDEVEHICLE_RADIO_TCDB_FALSE"]);
            }
            return string.Join(", ", names);
        }
    }
}
