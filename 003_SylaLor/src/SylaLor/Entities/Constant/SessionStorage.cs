using System.Collections.Generic;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Entities.Constant
{
    /// <summary>
    /// What the signed-in session holds while the app runs; nothing here is persisted.
    /// </summary>
    public static class SessionStorage
    {
        /// <summary>
        /// The signed-in user as the login answer gave it.
        /// </summary>
        public static LoginResponse User { get; set; }

        /// <summary>
        /// The session token the server issued at sign-in; every REST call carries it.
        /// </summary>
        public static string SessionID
        {
            get => PelleNix.Service.RestServiceFactory.SessionToken;
            set => PelleNix.Service.RestServiceFactory.SessionToken = value;
        }

        /// <summary>
        /// The app's system name, sent when joining the hubs.
        /// </summary>
        public static string SystemName { get; set; }

        public static int DriverId { get; set; }

        /// <summary>
        /// The company being viewed; null means the user's own company.
        /// </summary>
        public static Company CurrentCompany { get; set; }

        public static List<VehicleOnline> ListVehicleOnline { get; set; } = new List<VehicleOnline>();

        /// <summary>
        /// The app menu items the user may open.
        /// </summary>
        public static List<MenuItemRespone> ListAppMenu { get; set; } = new List<MenuItemRespone>();

        /// <summary>
        /// Camera service packages of the company's vehicles.
        /// </summary>
        public static List<PackageCameraData> ListBACameraPackage { get; set; } = new List<PackageCameraData>();

        /// <summary>
        /// Camera service packages of the vehicles with cloud video.
        /// </summary>
        public static List<PackageCameraData> ListMelleVioPackage { get; set; } = new List<PackageCameraData>();

        /// <summary>
        /// The newest app build number the server knows.
        /// </summary>
        public static int VersionNumber { get; set; }
    }
}
