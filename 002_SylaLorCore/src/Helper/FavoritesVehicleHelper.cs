using System.Linq;
using PelleNix.Core.Helpers;
using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// The user's favourite vehicles on the online screens, kept on the device as comma-separated
    /// plates (IGpsSettingsService.FavoritesVehicleOnline).
    /// </summary>
    public static class FavoritesVehicleHelper
    {
        /// <summary>
        /// Adds the plate to the favourites, or removes it when it is one already.
        /// </summary>
        public static void UpdateFavoritesVehicleOnline(string vehiclePlate)
        {
            var settingsService = ServiceHelpers.GetService<IGpsSettingsService>();
            var plates = (settingsService.FavoritesVehicleOnline ?? string.Empty)
                .Split(',', System.StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!plates.Remove(vehiclePlate))
            {
                plates.Add(vehiclePlate);
            }
            settingsService.FavoritesVehicleOnline = string.Join(",", plates);
        }
    }
}
