using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// What the reports need besides the route points and landmarks: each vehicle's fuel norm and the
/// AI camera's driver-behaviour events.
/// </summary>
public partial class Store
{
    public List<AiCamEvent> AiCamEvents { get; } = [];

    private void SeedReports()
    {
        // A few behaviour events a day on each camera vehicle, at moments it was driving.
        var id = 0;
        foreach (var vehicle in Vehicles.Where(v => v.CameraChannels > 0))
        {
            var random = new Random((int)vehicle.Id * 7);
            var driving = Route(vehicle.Id, DateTime.MinValue, Now).Where(p => p.Speed > 0).ToList();
            AICAMEventType[] types = [AICAMEventType.Smoking, AICAMEventType.Doze, AICAMEventType.UsingPhone, AICAMEventType.Distraction];
            for (var i = random.Next(0, 40); i < driving.Count; i += 60 + random.Next(0, 120))
            {
                var point = driving[i];
                AiCamEvents.Add(new AiCamEvent
                {
                    Id = ++id, VehicleId = vehicle.Id, DriverId = vehicle.DriverId, Time = point.Time, Type = types[random.Next(types.Length)],
                    Speed = point.Speed, Lat = point.Lat, Lng = point.Lng, Channel = random.Next(1, vehicle.CameraChannels + 1),
                });
            }
        }
    }

    /// <summary>
    /// The vehicles a report asks for (comma-separated ids; none means every vehicle of the
    /// company); null when the user may not see them all: only its own company's, or any for a
    /// support user.
    /// </summary>
    public List<VehicleData> AskedVehicles(UserData user, string vehicleIds, int companyId = 0)
    {
        var company = companyId > 0 ? companyId : user.CompanyId;
        var ids = Ids(vehicleIds)?.Where(id => id > 0).ToList();
        if (company != user.CompanyId && !user.IsSupport || ids is null) return null;
        var vehicles = ids.Count == 0
            ? Vehicles.Where(v => v.CompanyId == company && !v.IsHidden).ToList()
            : Vehicles.Where(v => ids.Contains(v.Id) && (user.IsSupport || v.CompanyId == user.CompanyId)).ToList();
        return vehicles.Count == ids.Count || ids.Count == 0 ? vehicles : null;
    }

    /// <summary>
    /// The vehicle of the id (or, without one, of the plate) if the user may see it.
    /// </summary>
    public VehicleData AskedVehicle(UserData user, long vehicleId, string plate = null) =>
        Vehicles.FirstOrDefault(v => (v.Id == vehicleId || vehicleId <= 0 && string.Equals(v.Plate, plate, StringComparison.OrdinalIgnoreCase))
            && (user.IsSupport || v.CompanyId == user.CompanyId));

    public DriverData DriverOf(VehicleData vehicle) => Drivers.FirstOrDefault(d => d.Id == vehicle.DriverId);

    public string GroupNameOf(VehicleData vehicle) => Groups.FirstOrDefault(g => vehicle.GroupIds.Contains(g.Id))?.Name;

    /// <summary>
    /// The vehicle's fuel norm in litres per 100 km: lorries burn more than coaches.
    /// </summary>
    public static double FuelNorm(VehicleData vehicle) => vehicle.GroupIds.Contains(1) ? 28 : vehicle.GroupIds.Contains(2) ? 22 : 25;

    /// <summary>
    /// The address of a position without any company's landmarks (see AddressOf).
    /// </summary>
    public string AddressAt(double lat, double lng) => AddressOf(lat, lng, 0);

    /// <summary>
    /// The company's point landmarks of the comma-separated ids; without ids, its stations.
    /// </summary>
    public List<LandmarkData> AskedStations(int companyId, string ids)
    {
        var asked = Ids(ids) ?? [];
        return Landmarks.Where(l => l.CompanyId == companyId && l.Polygon.Count == 0 && (asked.Count == 0 ? l.IsStation : asked.Contains(l.Id))).ToList();
    }
}

/// <summary>
/// A driver behaviour the AI camera caught on a vehicle.
/// </summary>
public class AiCamEvent
{
    public int Id { get; set; }
    public long VehicleId { get; set; }
    public int DriverId { get; set; }
    public DateTime Time { get; set; }
    public AICAMEventType Type { get; set; }
    public int Speed { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public int Channel { get; set; }
}
