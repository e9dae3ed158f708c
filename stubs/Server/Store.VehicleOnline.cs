using System.Globalization;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server;

/// <summary>
/// What the online list shows of a vehicle (its last report), its service fee and its device.
/// A vehicle's fee state (the MessageId / MessageIdBAP the app filters on) follows from the days
/// left until its fee expires: more than 30 → 0 in service; 15 to 30 → 129 payment due; 0 to 14
/// → 2 expiring soon; up to 30 days late → 3 overdue; later → 128 service suspended.
/// </summary>
public partial class Store
{
    /// <summary>
    /// A vehicle's State bits: engine (ACC) on, door open, air conditioner on.
    /// </summary>
    public const int StateEngineOn = 1, StateDoorOpen = 2, StateAirConditionerOn = 4;

    public Dictionary<long, DateTime> FeeExpiry { get; } = [];

    /// <summary>
    /// The tracker's mobile network (2 = 2G, 3 = 3G, 4 = 4G); only 4G units need no upgrade.
    /// </summary>
    public Dictionary<long, int> DeviceNetwork { get; } = [];

    private void SeedVehicleOnline()
    {
        foreach (var vehicle in Vehicles)
        {
            FeeExpiry[vehicle.Id] = Now.Date.AddDays(60 + vehicle.Id % 7 * 41);
            DeviceNetwork[vehicle.Id] = vehicle.Id == 107 ? 3 : 4;
        }
        FeeExpiry[102] = Now.Date.AddDays(21);
        FeeExpiry[104] = Now.Date.AddDays(6);
        FeeExpiry[105] = Now.Date.AddDays(-4);
        FeeExpiry[108] = Now.Date.AddDays(-45);
        FeeExpiry[109] = Now.Date.AddDays(10);
    }

    public int DaysToExpiry(long vehicleId) => (int)(FeeExpiry[vehicleId] - DateTime.Now.Date).TotalDays;

    public int FeeState(long vehicleId) => DaysToExpiry(vehicleId) switch
    {
        > 30 => 0,
        >= 15 => 129,
        >= 0 => 2,
        >= -30 => 3,
        _ => 128,
    };

    /// <summary>
    /// The vehicle as the online list shows it, from its newest report.
    /// </summary>
    public VehicleOnline VehicleOnlineOf(VehicleData vehicle)
    {
        var last = Last(vehicle.Id, DateTime.MaxValue);
        var state = FeeState(vehicle.Id);
        var (continuous, inDay) = DrivingMinutes(vehicle.Id);
        return new VehicleOnline
        {
            VehicleId = vehicle.Id, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, Imei = vehicle.Imei, IconCode = vehicle.IconCode,
            Lat = (float)(last?.Lat ?? vehicle.Home.Lat), Lng = (float)(last?.Lng ?? vehicle.Home.Lng),
            GPSTime = last?.Time ?? default, VehicleTime = last?.Time ?? default, Velocity = last?.Speed ?? 0, Direction = last?.Direction ?? 0,
            State = last is null ? 0 : (last.EngineOn ? StateEngineOn : 0) | (last.DoorOpen ? StateDoorOpen : 0) | (last.AirConditionerOn ? StateAirConditionerOn : 0),
            Temperature = last?.Temperature?.ToString("0.#", CultureInfo.InvariantCulture),
            VehicleConfig = new VehicleConfig { IsShowTemperature = vehicle.HasTemperature },
            IsVideoCam = vehicle.CameraChannels > 0, GroupIDs = string.Join(",", vehicle.GroupIds), Flags = FlagsOf(vehicle.Id),
            DeviceNetworkType = DeviceNetwork[vehicle.Id], MessageId = (byte)state, MessageDetailBAP = FeeMessage(vehicle, state),
            MinutesOfDrivingTimeContinuous = continuous, MinutesOfDrivingTimeInDay = inDay,
        };
    }

    public string FeeMessage(VehicleData vehicle, int state)
    {
        var days = DaysToExpiry(vehicle.Id);
        var date = FeeExpiry[vehicle.Id].ToString("dd/MM/yyyy");
        return state switch
        {
            129 => $"Xe {vehicle.Plate} còn {days} ngày đến hạn phí dịch vụ ({date}).",
            2 => $"Xe {vehicle.Plate} sắp hết hạn phí dịch vụ: còn {days} ngày ({date}).",
            3 => $"Xe {vehicle.Plate} đã quá hạn phí dịch vụ {-days} ngày (hết hạn {date}). Vui lòng thanh toán để tránh bị tạm dừng dịch vụ.",
            128 => $"Xe {vehicle.Plate} đã bị tạm dừng dịch vụ do quá hạn phí {-days} ngày (hết hạn {date}).",
            _ => null,
        };
    }

    /// <summary>
    /// Today's driving: minutes since the last rest of 15 minutes or more, and minutes in all.
    /// </summary>
    public (int Continuous, int InDay) DrivingMinutes(long vehicleId)
    {
        var today = Route(vehicleId, DateTime.Now.Date, DateTime.MaxValue).GroupBy(p => p.Time.Ticks / TimeSpan.TicksPerMinute).Select(g => g.Max(p => p.Speed)).ToList();
        int continuous = 0, rest = 0;
        for (var i = today.Count - 1; i >= 0 && rest < 15; i--)
        {
            if (today[i] > 0)
            {
                continuous += 1 + rest;
                rest = 0;
            }
            else rest++;
        }
        return (continuous, today.Count(speed => speed > 0));
    }
}
