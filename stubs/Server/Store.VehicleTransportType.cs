namespace SylaLor.Server;

/// <summary>
/// Each vehicle's registration for forwarding its data to the ministry of transport (BGT): the
/// transport type and province (ids of BgtTransportTypes and BgtProvinces, 0 while not chosen),
/// seats or payload (kg), and whether it is forwarded.
/// </summary>
public partial class Store
{
    public Dictionary<long, TransportRegistration> TransportRegistrations { get; } = [];

    private void SeedVehicleTransportType()
    {
        (long Vehicle, int Type, int Province, int Seat, int Payload, bool Forward)[] registrations =
        [
            (101, 7, 1, 3, 8000, true), (102, 1, 1, 45, 0, true), (103, 7, 1, 3, 5000, true), (104, 4, 0, 29, 0, false),
            (105, 0, 0, 0, 0, false), (106, 7, 1, 3, 3500, true), (107, 0, 1, 0, 0, false), (108, 4, 1, 16, 0, true),
            (109, 7, 79, 3, 10000, true), (110, 8, 79, 2, 30000, true),
        ];
        foreach (var r in registrations)
        {
            TransportRegistrations[r.Vehicle] = new TransportRegistration
            {
                TransportTypeId = r.Type, ProvinceId = r.Province, Seat = r.Seat, Payload = r.Payload, IsBGTForward = r.Forward,
                AllowedDate = r.Forward ? Now.Date.AddDays(-150 - r.Vehicle % 10 * 9) : null,
            };
        }
    }

    /// <summary>
    /// Whether the vehicle's reports go to the ministry now: registered for it and not stopped
    /// through the hide flags.
    /// </summary>
    public bool IsForwarded(long vehicleId) =>
        TransportRegistrations.TryGetValue(vehicleId, out var r) && r.IsBGTForward && (FlagsOf(vehicleId) & ForwardStopped) == 0;
}

public class TransportRegistration
{
    public int TransportTypeId { get; set; }
    public int ProvinceId { get; set; }
    public int Seat { get; set; }
    public int Payload { get; set; }
    public bool IsBGTForward { get; set; }
    public DateTime? AllowedDate { get; set; }
}
