using System.Security.Cryptography;
using System.Text;
using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// The cameras of vehicles 101-104: their service packages, the snapshots they took, the live and
/// playback sessions, the uploads of recorded video to the cloud, the company's channel categories
/// and each vehicle's channel settings. A camera records while its vehicle's engine runs.
/// </summary>
public partial class Store
{
    public List<CameraDeviceData> CameraDevices { get; } = [];
    public List<CameraSnapshotData> CameraSnapshots { get; } = [];
    public List<CameraSessionData> CameraSessions { get; } = [];
    public List<CameraUploadData> CameraUploads { get; } = [];
    public List<ChannelCategoryData> ChannelCategories { get; } = [];

    public CameraDeviceData Camera(long vehicleId) => CameraDevices.FirstOrDefault(d => d.VehicleId == vehicleId);

    /// <summary>
    /// A camera is online while its vehicle kept reporting up to the server's start.
    /// </summary>
    public bool CameraOnline(long vehicleId) => Last(vehicleId, DateTime.MaxValue)?.Time >= Now.AddMinutes(-30);

    /// <summary>
    /// The channel's category name, or "Kênh n" / "Channel n" (language 2 is English).
    /// </summary>
    public string ChannelName(CameraDeviceData device, int channel, int languageId)
    {
        var config = device.Configs.FirstOrDefault(c => c.Channel == channel);
        lock (ChannelCategories)
        {
            return ChannelCategories.FirstOrDefault(c => c.Id == config?.CategoryId)?.Name ?? (languageId == 2 ? $"Channel {channel}" : $"Kênh {channel}");
        }
    }

    /// <summary>
    /// The periods of the range in which the vehicle's engine ran, which the camera recorded.
    /// </summary>
    public List<(DateTime Start, DateTime End)> Recordings(long vehicleId, DateTime from, DateTime to)
    {
        var runs = new List<(DateTime Start, DateTime End)>();
        DateTime? start = null;
        var end = from;
        foreach (var point in Route(vehicleId, from, to))
        {
            if (point.EngineOn)
            {
                start ??= point.Time;
                end = point.Time;
            }
            else if (start is not null)
            {
                runs.Add((start.Value, end));
                start = null;
            }
        }
        if (start is not null) runs.Add((start.Value, end));
        return runs.Where(r => r.End > r.Start).ToList();
    }

    private void SeedCamera()
    {
        string[] networks = ["Viettel", "Vinaphone", "Mobifone", "Viettel"];
        foreach (var vehicle in Vehicles.Where(v => v.CameraChannels > 0))
        {
            var i = (int)(vehicle.Id - 101);
            CameraDevices.Add(new CameraDeviceData
            {
                VehicleId = vehicle.Id,
                DKind = i == 3 ? 4 : 1,
                Channels = i == 2 ? [1] : Enumerable.Range(1, vehicle.CameraChannels).ToList(),
                ImageChannels = vehicle.CameraChannels,
                CloudDays = i == 2 ? 0 : i == 1 ? 3 : 7,
                IncludeQcvn31 = i < 2,
                SimCode = $"8984048000{vehicle.Id}0{i + 1}",
                SimNetwork = networks[i],
                SimCapacity = i % 2 == 0 ? 8 : 4,
                WifiName = $"CAM_{vehicle.PrivateCode}",
                WifiPassword = "12345678",
            });
        }

        string[,] categories = { { "CAM_TRUOC", "Camera phía trước" }, { "CAM_CABIN", "Camera trong cabin" }, { "CAM_SAU", "Camera lùi" }, { "CAM_THUNG", "Camera thùng hàng" } };
        for (var i = 0; i < categories.GetLength(0); i++)
        {
            ChannelCategories.Add(new ChannelCategoryData { Id = i + 1, CompanyId = 1, Code = categories[i, 0], Name = categories[i, 1] });
        }
        ChannelCategories.Add(new ChannelCategoryData { Id = 5, CompanyId = 2, Code = "CAM_TRUOC", Name = "Camera phía trước" });
        ChannelCategories.Add(new ChannelCategoryData { Id = 6, CompanyId = 2, Code = "CAM_CABIN", Name = "Camera cabin" });
        Camera(101).Configs = [new() { Channel = 1, CategoryId = 1, IsImage = true, IsVideo = true }, new() { Channel = 2, CategoryId = 2, IsImage = true, IsVideo = true }];
        Camera(102).Configs = [new() { Channel = 1, CategoryId = 1, IsImage = true, IsVideo = true }, new() { Channel = 2, CategoryId = 3, IsVideo = true }];

        // A snapshot of every channel each quarter hour while the engine runs.
        foreach (var device in CameraDevices)
        {
            foreach (var point in Route(device.VehicleId, DateTime.MinValue, Now).Where(p => p.EngineOn && p.Time.Minute % 15 == 0))
            {
                for (var channel = 1; channel <= Vehicles.First(v => v.Id == device.VehicleId).CameraChannels; channel++)
                {
                    CameraSnapshots.Add(new CameraSnapshotData { Id = CameraSnapshots.Count + 1, VehicleId = device.VehicleId, Channel = channel, Time = point.Time, Lat = point.Lat, Lng = point.Lng, Speed = point.Speed });
                }
            }
        }

        // Yesterday's uploads, long finished.
        var yesterday = Now.Date.AddDays(-1);
        CameraUploads.Add(new CameraUploadData { Id = 1, VehicleId = 101, Channel = 1, Start = yesterday.AddHours(6).AddMinutes(10), End = yesterday.AddHours(6).AddMinutes(25), UserName = "admin", Requested = yesterday.AddHours(9) });
        CameraUploads.Add(new CameraUploadData { Id = 2, VehicleId = 102, Channel = 2, Start = yesterday.AddHours(13).AddMinutes(30), End = yesterday.AddHours(13).AddMinutes(40), UserName = "admin", Requested = yesterday.AddHours(15) });
        CameraUploads.Add(new CameraUploadData { Id = 3, VehicleId = 104, Channel = 1, Start = yesterday.AddHours(16).AddMinutes(5), End = yesterday.AddHours(16).AddMinutes(20), UserName = "secure", Requested = yesterday.AddHours(18) });
    }
}

/// <summary>
/// The camera of a vehicle and its service package.
/// </summary>
public class CameraDeviceData
{
    public long VehicleId { get; set; }

    /// <summary>
    /// The device kind: 4 is a recorder whose recorded video cannot be played back remotely.
    /// </summary>
    public int DKind { get; set; }

    /// <summary>
    /// The channels the package streams.
    /// </summary>
    public List<int> Channels { get; set; } = [];
    public int ImageChannels { get; set; }

    /// <summary>
    /// How many days the cloud keeps uploaded video; 0 means no cloud service.
    /// </summary>
    public int CloudDays { get; set; }
    public bool IncludeQcvn31 { get; set; }
    public string SimCode { get; set; }
    public string SimNetwork { get; set; }
    public int SimCapacity { get; set; }
    public string WifiName { get; set; }
    public string WifiPassword { get; set; }
    public List<ChannelConfigData> Configs { get; set; } = [];
}

public class ChannelConfigData
{
    public int Channel { get; set; }
    public int CategoryId { get; set; }
    public bool IsImage { get; set; }
    public bool IsVideo { get; set; }
}

public class ChannelCategoryData
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}

public class CameraSnapshotData
{
    public long Id { get; set; }
    public long VehicleId { get; set; }
    public int Channel { get; set; }
    public DateTime Time { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public int Speed { get; set; }
}

/// <summary>
/// A live or playback stream of one channel opened by a signed-in user; it ends when stopped or
/// when it expires.
/// </summary>
public class CameraSessionData
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");

    /// <summary>
    /// The bearer token of the user's sign-in.
    /// </summary>
    public string Token { get; set; }
    public string UserName { get; set; }
    public int Source { get; set; }
    public long VehicleId { get; set; }
    public int Channel { get; set; }
    public bool IsPlayback { get; set; }
    public DateTime Started { get; set; } = DateTime.Now;
    public DateTime Expires { get; set; }

    /// <summary>
    /// The recorded time a playback starts from.
    /// </summary>
    public DateTime From { get; set; }
    public bool Active => Expires > DateTime.Now;

    /// <summary>
    /// What other users see of the sign-in: a digest of it, never the token.
    /// </summary>
    public string Viewer => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Token)))[..16];
}

/// <summary>
/// A request to send a period of a channel's recorded video to the cloud. It waits in the queue
/// for 10 seconds, then uploads at one second per recorded minute (10 seconds at least).
/// </summary>
public class CameraUploadData
{
    public long Id { get; set; }
    public long VehicleId { get; set; }
    public int Channel { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public string UserName { get; set; }
    public DateTime Requested { get; set; }
    public bool Cancelled { get; set; }

    private double Seconds => Math.Max(10, (End - Start).TotalMinutes);

    public VideoUploadStatus Status
    {
        get
        {
            var waited = (DateTime.Now - Requested).TotalSeconds;
            return waited < 10 ? VideoUploadStatus.Uploading100 : waited < 10 + Seconds ? VideoUploadStatus.Uploading : VideoUploadStatus.UploadSuccess;
        }
    }

    public int Process => (int)Math.Clamp(((DateTime.Now - Requested).TotalSeconds - 10) / Seconds * 100, 0, 100);
}
