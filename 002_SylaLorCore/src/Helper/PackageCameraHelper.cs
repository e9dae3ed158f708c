/*
 * Answers per-vehicle camera feature questions by looking up a plate in the session-wide list
 * SessionStorage.ListBACameraPackage and reading a flag from the matched entry's
 * ServerServiceInfoEnt. Each check returns true when the list is null or empty or when no entry
 * matches, so only an explicit false flag denies the feature.
 */
using System;
using System.Linq;
using SylaLor.Entities.Constant;

namespace SylaLor.Core.Helper
{
    public class PackageCameraHelper
    {
        public static bool CheckVehcleHasVideo(string vehicleplate)
        {
            if(SessionStorage.ListBACameraPackage != null && SessionStorage.ListBACameraPackage.Count > 0)
            {
                // Video and image checks match on the plate with a "_C" suffix: "51A123" becomes
                // "51A123_C", while a plate already containing "_C" anywhere is used unchanged.
                var plate = vehicleplate.Contains("_C") ? vehicleplate : $"{vehicleplate}_C";
                var vehicleEnt = SessionStorage.ListBACameraPackage.FirstOrDefault(x => x.VehiclePlate == plate);
                if(vehicleEnt == null)
                {
                    return true;
                }
                return vehicleEnt.ServerServiceInfoEnt.HasVideoStream;
            }
            return true;
        }

        public static bool CheckVehcleHasImage(string vehicleplate)
        {
            if (SessionStorage.ListBACameraPackage != null && SessionStorage.ListBACameraPackage.Count > 0)
            {
                var plate = vehicleplate.Contains("_C") ? vehicleplate : $"{vehicleplate}_C";
                var vehicleEnt = SessionStorage.ListBACameraPackage.FirstOrDefault(x => x.VehiclePlate == plate);
                if (vehicleEnt == null)
                {
                    return true;
                }
                return vehicleEnt.ServerServiceInfoEnt.HasImageCapture;
            }
            return true;
        }

        public static bool CheckVehcleHasIsQcvn31(string vehicleplate)
        {
            if (SessionStorage.ListBACameraPackage != null && SessionStorage.ListBACameraPackage.Count > 0)
            {
                // Unlike the video and image checks, this one compares the plate exactly as given,
                // with no "_C" suffix added.
                var vehicleEnt = SessionStorage.ListBACameraPackage.FirstOrDefault(x => x.VehiclePlate == vehicleplate);
                if (vehicleEnt == null)
                {
                    return true;
                }
                return vehicleEnt.ServerServiceInfoEnt.IncludeQcvn31;
            }
            return true;
        }
    }
}
