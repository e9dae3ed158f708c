/*
 * Extends a hide-history response with a display name computed from its Flag on every read.
 */
using SylaLor.Core.Extension;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features.HideVehicle.Models;

public class VehicleHistoryModel : VehicleHideHistoryResponse
{
    public string HideTypeName => Flag.GetHiddenFlagsName();
}
