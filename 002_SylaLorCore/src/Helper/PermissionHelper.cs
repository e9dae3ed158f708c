using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace SylaLor.Core.Helper
{
    public static class PermissionHelper
    {
        /// <summary>
        /// Whether the app may read the location while in use; asks the user when it may not yet.
        /// A platform without location permissions gives none.
        /// </summary>
        public static async Task<bool> CheckLocationPermissions()
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                }
                return status == PermissionStatus.Granted;
            }
            catch (NotImplementedException)
            {
                return false;
            }
        }
    }
}
