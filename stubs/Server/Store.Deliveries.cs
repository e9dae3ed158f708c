namespace SylaLor.Server;

/// <summary>
/// Proof-of-delivery photos: where and when a vehicle delivered, with the photos taken there.
/// </summary>
public partial class Store
{
    public List<DeliveryData> Deliveries { get; } = [];

    /// <summary>
    /// A delivery at each lorry's morning stop (engine on, parked) of the past days.
    /// </summary>
    private void SeedDeliveries()
    {
        string[] notes = ["Giao hàng cho đại lý, khách đã ký nhận", "Giao 20 thùng hàng, đủ số lượng", "Khách vắng nhà, gửi bảo vệ tòa nhà ký nhận"];
        foreach (var vehicle in Vehicles.Where(v => v.GroupIds.Contains(1) || v.CompanyId == 2))
        {
            var points = Route(vehicle.Id, Now.Date.AddDays(-2), Now.Date);
            var user = Users.First(u => u.CompanyId == vehicle.CompanyId).Id;
            foreach (var stop in RouteAnalysis.Runs(points, p => p.EngineOn && p.Speed == 0).Where(r => r.Length >= TimeSpan.FromMinutes(12)))
            {
                var at = stop.Points[stop.Points.Count / 2];
                Deliveries.Add(new DeliveryData
                {
                    Id = Guid.NewGuid(), CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, Lat = at.Lat, Lng = at.Lng, Date = at.Time, UserId = user,
                    Note = notes[Deliveries.Count % notes.Length], Photos = [SamplePhoto($"delivery-{Deliveries.Count + 1}.png")],
                });
            }
        }
    }
}

public class DeliveryData
{
    public Guid Id { get; set; }
    public int CompanyId { get; set; }
    public long VehicleId { get; set; }
    public int? LandmarkId { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public DateTime Date { get; set; }
    public string Note { get; set; }

    /// <summary>
    /// The upload names of the photos.
    /// </summary>
    public List<string> Photos { get; set; } = [];
    public Guid UserId { get; set; }
}
