/*
 * Registers the camera routes on the web app and answers each one from the shared in-memory Store.
 * A handler gets the caller through Api.Session or Api.User. It looks vehicles up with Find, which
 * returns only camera vehicles and limits them to the user's company unless the user is a support
 * user. It then builds the response entities from the store's data. Live and playback sessions
 * live in store.CameraSessions and are read and changed under a lock on that list. Uploads are
 * read through Uploads, which copies the non-cancelled entries under a lock on
 * store.CameraUploads. Session, snapshot and video addresses point back at the GET routes at the
 * end of Map, which answer with an image built by Frame and written as PNG chunks by Chunk.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponeEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// ICameraService: snapshots, camera packages, live streams, playback of the video recorded on
/// the device, uploads to the cloud and the hotspot. The stand-in streams no video: a stream,
/// playback or cloud video address answers a still PNG frame of its channel at its time, and the
/// snapshots are such frames too (/camera/images/{id}.png).
/// </summary>
public static class CameraRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The newest snapshot of each channel of the vehicles (every camera vehicle when none is named).
        app.MapPost("/api/v1/camera/getimagepreview", (ImagePreviewRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicles = request.VehicleIDs?.Count > 0
                ? request.VehicleIDs.Select(id => Find(store, user, id: id)).Where(v => v is not null)
                : CameraVehicles(store, Company(store, user, request.CompanyID, request.XNCode));
            var newest = vehicles.DistinctBy(v => v.Id)
                .SelectMany(v => store.CameraSnapshots.Where(s => s.VehicleId == v.Id).GroupBy(s => s.Channel).Select(g => g.MaxBy(s => s.Time)))
                .ToList();
            return Api.Ok(newest.Select(s => Image(store, context, s, newest.Count)).ToList());
        });

        app.MapPost("/api/v1/camera/getimageinfo", (ImageInfoRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehiclePlate, request.VehicleID);
            if (vehicle is null) return Api.Fail<List<ImageInfoRespone>>(404);
            var found = store.CameraSnapshots
                .Where(s => s.VehicleId == vehicle.Id && s.Time >= request.FromDate && s.Time <= request.ToDate && (request.Channel is null or 0 || s.Channel == request.Channel))
                .OrderByDescending(s => s.Time).ThenBy(s => s.Channel).ToList();
            return Api.Ok(Api.Page(found, request.PageIndex, request.PageSize).Select(s => Image(store, context, s, found.Count)).ToList());
        });

        // Package entries carry the plate with the "_C" suffix the app keys camera packages by.
        app.MapPost("/api/v1/camera/getpackagebyxnplate", (PackageCameraRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicles = request.LstVehicleID?.Count > 0 ? request.LstVehicleID.Select(id => Find(store, user, id: id))
                : request.LstPlate?.Count > 0 ? request.LstPlate.Select(plate => Find(store, user, plate))
                : CameraVehicles(store, Company(store, user, xnCode: request.XNCode));
            return Api.Ok(new PackageCameraRespone { Data = vehicles.Where(v => v is not null).DistinctBy(v => v.Id).Select(v => Package(store, v)).ToList() });
        });

        // ConditionType 1 looks the devices up by IMEI, otherwise by plate.
        app.MapPost("/api/v1/camera/devices", (StreamDeviceRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicles = (request.ConditionValues ?? [])
                .Select(value => request.ConditionType == 1 ? Find(store, user, id: store.Vehicles.FirstOrDefault(v => v.Imei == value?.Trim())?.Id ?? -1) : Find(store, user, value))
                .Where(v => v is not null).DistinctBy(v => v.Id).ToList();
            lock (store.CameraSessions)
            {
                return Api.Ok(vehicles.Select(v => new StreamDeviceRespone
                {
                    DKind = store.Camera(v.Id).DKind, VehiclePlate = v.Plate, Imei = v.Imei, IsOnline = store.CameraOnline(v.Id), StreamUsers = Users(store, v.Id, false, null),
                }).ToList());
            }
        });

        // Opens (or renews) the caller's live session of each asked channel the package streams; an
        // offline device answers an empty list.
        app.MapPost("/api/v1/camera/start", (CameraStartRequest request, HttpContext context) =>
        {
            var session = Api.Session(context, store);
            var vehicle = Find(store, session.User, request.VehicleName);
            if (vehicle is null) return Api.Fail<List<CameraStartRespone>>(404);
            var device = store.Camera(vehicle.Id);
            var answer = new List<CameraStartRespone>();
            if (!store.CameraOnline(vehicle.Id)) return Api.Ok(answer);
            lock (store.CameraSessions)
            {
                store.CameraSessions.RemoveAll(s => !s.Active);
                var playback = Users(store, vehicle.Id, true, session.Token);
                foreach (var channel in Channels(request.Channel, request.IsMultipleChannel).Where(device.Channels.Contains))
                {
                    var live = Live(store, session.Token, vehicle.Id, channel);
                    if (live is null)
                    {
                        live = new CameraSessionData { Token = session.Token, UserName = session.User.UserName, Source = Source(request.Source), VehicleId = vehicle.Id, Channel = channel };
                        store.CameraSessions.Add(live);
                    }
                    live.Expires = DateTime.Now.AddSeconds(Math.Max(request.Duration, 30));
                    answer.Add(new CameraStartRespone { Channel = channel, Url = $"{Base(context)}/camera/streams/{live.Id}", PlaybackRequests = playback });
                }
            }
            return Api.Ok(answer);
        });

        // Keeps the caller's live sessions of the channels open for another Duration seconds.
        app.MapPost("/api/v1/camera/ping", (CameraStartRequest request, HttpContext context) =>
        {
            var session = Api.Session(context, store);
            var vehicle = Find(store, session.User, request.VehicleName);
            if (vehicle is null) return Api.Ok(false);
            lock (store.CameraSessions)
            {
                var renewed = Channels(request.Channel, request.IsMultipleChannel).Select(channel => Live(store, session.Token, vehicle.Id, channel)).Where(s => s is not null).ToList();
                foreach (var live in renewed) live.Expires = DateTime.Now.AddSeconds(Math.Max(request.Duration, 30));
                return Api.Ok(renewed.Count > 0);
            }
        });

        // Channel is a bit mask (15 = channels 1-4): ends the caller's live sessions of those channels.
        app.MapPost("/api/v1/camera/stopsession", (CameraStopRequest request, HttpContext context) =>
        {
            var session = Api.Session(context, store);
            var vehicle = Find(store, session.User, request.VehicleName);
            if (vehicle is null) return Api.Ok(false);
            lock (store.CameraSessions)
            {
                return Api.Ok(End(store.CameraSessions.Where(s => s.Active && !s.IsPlayback && s.Token == session.Token && s.VehicleId == vehicle.Id && Channels(request.Channel, true).Contains(s.Channel))));
            }
        });

        // Per vehicle of the comma-separated plates: the recorded periods of each channel on the day
        // and the periods already in the cloud. Plates are answered as sent.
        app.MapPost("/api/v1/camera/videochart", (CameraRestreamRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var day = request.Date.Date;
            var data = new List<RestreamChartData>();
            foreach (var plate in (request.VehicleNames ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var vehicle = Find(store, user, plate);
                if (vehicle is null) continue;
                var device = store.Camera(vehicle.Id);
                var recordings = store.Recordings(vehicle.Id, day, day.AddDays(1));
                data.Add(new RestreamChartData
                {
                    VehiclePlate = plate,
                    DeviceTimes = Enumerable.Range(1, vehicle.CameraChannels)
                        .SelectMany(channel => recordings.Select(r => Period(store, device, channel, r.Start, r.End, request.LanguageID))).ToList(),
                    CloudTimes = Uploads(store).Where(u => u.VehicleId == vehicle.Id && u.Status == VideoUploadStatus.UploadSuccess && u.Start < day.AddDays(1) && u.End > day)
                        .Select(u => Period(store, device, u.Channel, u.Start, u.End, request.LanguageID)).ToList(),
                });
            }
            return Results.Json(new RestreamChartDataResponse { statusCode = 200, data = data });
        });

        // Ends every user's playback of the masked channels of the vehicle.
        app.MapPost("/api/v1/camera/playbackstopall", (PlaybackStopRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehicleName);
            if (vehicle is null) return Api.Ok(false);
            lock (store.CameraSessions)
            {
                return Api.Ok(End(store.CameraSessions.Where(s => s.Active && s.IsPlayback && s.VehicleId == vehicle.Id && Channels(request.Channel, true).Contains(s.Channel))));
            }
        });

        // A playback of each asked channel that recorded in the range. While other users watch the
        // device live it does not start: the entry then lists them instead of a stream address.
        // Devices of kind 4 and offline devices answer an empty list.
        app.MapPost("/api/v1/camera/playbackstart", (PlaybackStartRequest request, HttpContext context) =>
        {
            var session = Api.Session(context, store);
            var vehicle = Find(store, session.User, request.VehicleName);
            if (vehicle is null) return Api.Fail<List<CameraStartRespone>>(404);
            var device = store.Camera(vehicle.Id);
            var answer = new List<CameraStartRespone>();
            if (device.DKind == 4 || !store.CameraOnline(vehicle.Id) || store.Recordings(vehicle.Id, request.StartTime, request.EndTime).Count == 0) return Api.Ok(answer);
            lock (store.CameraSessions)
            {
                store.CameraSessions.RemoveAll(s => !s.Active);
                var watching = Users(store, vehicle.Id, false, session.Token);
                foreach (var channel in Channels(request.Channel, request.IsMultipleChannel).Where(device.Channels.Contains))
                {
                    if (watching.Count > 0)
                    {
                        answer.Add(new CameraStartRespone { Channel = channel, StreamRequests = watching });
                        continue;
                    }
                    var playback = new CameraSessionData
                    {
                        Token = session.Token, UserName = session.User.UserName, Source = Source(request.Source), VehicleId = vehicle.Id, Channel = channel, IsPlayback = true,
                        From = request.StartTime, Expires = DateTime.Now + TimeSpan.FromSeconds(Math.Max((request.EndTime - request.StartTime).TotalSeconds, 60)),
                    };
                    store.CameraSessions.Add(playback);
                    answer.Add(new CameraStartRespone { Channel = channel, Url = $"{Base(context)}/camera/streams/{playback.Id}" });
                }
            }
            return Api.Ok(answer);
        });

        // The recorded videos (engine-on periods) of each channel, or of the one asked, in the range.
        app.MapPost("/api/v1/camera/getlistvideoplayback", (CameraPlaybackInfoRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehiclePlate);
            if (vehicle is null) return Api.Fail<List<RestreamVideoTimeInfoResponse>>(404);
            var device = store.Camera(vehicle.Id);
            var channels = Enumerable.Range(1, vehicle.CameraChannels).Where(c => request.Channel is null or 0 || c == request.Channel).ToList();
            return Api.Ok(store.Recordings(vehicle.Id, request.FromDate, request.ToDate)
                .SelectMany(r => channels.Select(channel => new RestreamVideoTimeInfoResponse
                {
                    VehiclePlate = request.VehiclePlate, VehicleID = (int)vehicle.Id, PrivateCode = vehicle.PrivateCode, Channel = channel,
                    ChannelName = store.ChannelName(device, channel, request.LanguageID), StartTime = r.Start, EndTime = r.End,
                    Image = store.CameraSnapshots.FirstOrDefault(s => s.VehicleId == vehicle.Id && s.Channel == channel && s.Time >= r.Start && s.Time <= r.End) is { } first ? ImageUrl(context, first) : null,
                })).ToList());
        });

        app.MapPost("/api/v1/camera/listchannelbydate", (GetListChannelRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehiclePlate);
            if (vehicle is null) return Api.Fail<List<int>>(404);
            var recorded = store.Recordings(vehicle.Id, request.Date.Date, request.Date.Date.AddDays(1)).Count > 0;
            return Api.Ok(recorded ? Enumerable.Range(1, vehicle.CameraChannels).ToList() : []);
        });

        // The uploads (any state) of the vehicles' video of the day.
        app.MapPost("/api/v1/camera/getvideouploaded", (CameraRestreamRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var day = request.Date.Date;
            var vehicles = (request.VehicleNames ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(name => Find(store, user, name)).Where(v => v is not null).Select(v => v.Id).ToList();
            return Api.Ok(Uploads(store).Where(u => vehicles.Contains(u.VehicleId) && u.Start >= day && u.Start < day.AddDays(1)).OrderBy(u => u.Start).Select(u =>
            {
                var (vehicle, name) = Describe(store, u, request.LanguageID);
                return new CameraRestreamUploadInfo
                {
                    UploadID = u.Id, VehicleName = vehicle.Plate, Channel = u.Channel, ChannelName = name, StartTime = u.Start, EndTime = u.End, UserName = u.UserName, Status = u.Status,
                    Link = u.Status == VideoUploadStatus.UploadSuccess ? $"{Base(context)}/camera/videos/{u.Id}" : null,
                };
            }).ToList());
        });

        // The uploads still waiting or uploading; finished ones are in the cloud list.
        app.MapPost("/api/v1/camera/uploadprogress", (UploadStatusRequest request, HttpContext context) =>
        {
            var vehicles = Vehicles(store, Api.User(context, store), request.VehiclePlate, request.XNCode);
            if (vehicles is null) return Api.Fail<List<UploadStatusRespone>>(404);
            return Api.Ok(Uploads(store)
                .Where(u => vehicles.Contains(u.VehicleId) && u.Status != VideoUploadStatus.UploadSuccess && u.Start <= request.ToDate && u.End >= request.FromDate)
                .OrderByDescending(u => u.Requested).Select(u =>
                {
                    var (vehicle, name) = Describe(store, u, request.LanguageID);
                    return new UploadStatusRespone
                    {
                        UploadID = u.Id, VehicleName = vehicle.Plate, Channel = u.Channel, ChannelName = name, StartTime = u.Start, EndTime = u.End, UserName = u.UserName, Status = u.Status, Process = u.Process,
                    };
                }).ToList());
        });

        // Only an upload still waiting in the queue can be cancelled.
        app.MapPost("/api/v1/camera/canceluploadqueue", (CancelUploadStatusRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            lock (store.CameraUploads)
            {
                var upload = store.CameraUploads.FirstOrDefault(u => u.Id == request.UploadID && !u.Cancelled);
                if (upload is null || Find(store, user, id: upload.VehicleId) is null || upload.Status != VideoUploadStatus.Uploading100) return Api.Ok(false);
                upload.Cancelled = true;
                return Api.Ok(true);
            }
        });

        // The channel's recorded periods in the range, split into those not yet sent to the cloud
        // and those sent or waiting to be sent.
        app.MapPost("/api/v1/camera/getvideonotupload", (CameraUploadRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehiclePlate);
            if (vehicle is null || request.Channel < 1 || request.Channel > vehicle.CameraChannels) return Api.Fail<VideoRestreamInfoRespone>(404);
            var device = store.Camera(vehicle.Id);
            var sent = Uploads(store).Where(u => u.VehicleId == vehicle.Id && u.Channel == request.Channel && u.Start < request.ToDate && u.End > request.FromDate)
                .Select(u => (Start: u.Start < request.FromDate ? request.FromDate : u.Start, End: u.End > request.ToDate ? request.ToDate : u.End)).OrderBy(u => u.Start).ToList();
            var left = store.Recordings(vehicle.Id, request.FromDate, request.ToDate);
            foreach (var (start, end) in sent)
            {
                left = left.SelectMany(p => p.End <= start || p.Start >= end ? [p] : new[] { (Start: p.Start, End: start), (Start: end, End: p.End) }.Where(q => q.End > q.Start)).ToList();
            }
            return Api.Ok(new VideoRestreamInfoRespone
            {
                VehiclePlate = request.VehiclePlate, Channel = request.Channel, ChannelName = store.ChannelName(device, request.Channel, request.LanguageID),
                DeviceTimes = left.Select(p => Period(store, device, request.Channel, p.Start, p.End, request.LanguageID)).ToList(),
                CloudTimes = sent.Select(p => Period(store, device, request.Channel, p.Start, p.End, request.LanguageID)).ToList(),
            });
        });

        // Queues an upload of a period the channel recorded in full, for a vehicle with cloud
        // service, unless part of it is already sent or queued.
        app.MapPost("/api/v1/camera/uploadstart", (UploadStartRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = Find(store, user, request.VehiclePlate);
            if (vehicle is null) return Api.Fail<bool>(404);
            var recorded = request.EndTime > request.StartTime && store.Last(vehicle.Id, request.StartTime)?.EngineOn == true
                && request.EndTime <= store.Last(vehicle.Id, DateTime.MaxValue).Time && store.Route(vehicle.Id, request.StartTime, request.EndTime).All(p => p.EngineOn);
            if (store.Camera(vehicle.Id).CloudDays == 0 || request.Channel < 1 || request.Channel > vehicle.CameraChannels || !recorded) return Api.Ok(false);
            lock (store.CameraUploads)
            {
                if (store.CameraUploads.Any(u => !u.Cancelled && u.VehicleId == vehicle.Id && u.Channel == request.Channel && u.Start < request.EndTime && u.End > request.StartTime)) return Api.Ok(false);
                store.CameraUploads.Add(new CameraUploadData
                {
                    Id = store.CameraUploads.Max(u => u.Id) + 1, VehicleId = vehicle.Id, Channel = request.Channel, Start = request.StartTime, End = request.EndTime, UserName = user.UserName, Requested = DateTime.Now,
                });
            }
            return Api.Ok(true);
        });

        // The device's Wi-Fi hotspot for exporting video: a name and a WPA password of 8-63 characters.
        app.MapPost("/api/v1/camera/sethospot", (SetHotspotRequest request, HttpContext context) =>
        {
            var vehicle = Find(store, Api.User(context, store), request.VehiclePlate);
            if (vehicle is null) return Api.Fail<bool>(404);
            if (string.IsNullOrWhiteSpace(request.WifiName) || request.WifiName.Trim().Length > 32 || request.WifiPassword is not { Length: >= 8 and <= 63 }) return Api.Ok(false);
            var device = store.Camera(vehicle.Id);
            device.WifiName = request.WifiName.Trim();
            device.WifiPassword = request.WifiPassword;
            return Api.Ok(true);
        });

        // The videos finished uploading, newest first, one page.
        app.MapPost("/api/v1/camera/getlistvideocloud", (GetCameraCloudRequest request, HttpContext context) =>
        {
            var vehicles = Vehicles(store, Api.User(context, store), request.VehiclePlate, request.XNCode);
            if (vehicles is null) return Api.Fail<CameraCloudRespone>(404);
            var found = Uploads(store)
                .Where(u => vehicles.Contains(u.VehicleId) && u.Status == VideoUploadStatus.UploadSuccess && (request.Channel is null or 0 || u.Channel == request.Channel) && u.Start <= request.ToDate && u.End >= request.FromDate)
                .OrderByDescending(u => u.Start).ToList();
            return Api.Ok(new CameraCloudRespone
            {
                TotalCount = found.Count,
                Data = Api.Page(found, request.PageIndex, request.PageSize).Select(u =>
                {
                    var (vehicle, name) = Describe(store, u, request.LanguageID);
                    return new VideoUploadInfoResponse
                    {
                        UploadID = u.Id, VehicleName = vehicle.Plate, Channel = u.Channel, ChannelName = name, StartTime = u.Start, EndTime = u.End, UserName = u.UserName, Status = u.Status,
                        Link = $"{Base(context)}/camera/videos/{u.Id}",
                    };
                }).ToList(),
            });
        });

        // The channels of each plate (every camera vehicle of the company when none is named):
        // all physical channels with their names and whether the caller watches them live, and in
        // Channels the ones the package streams. Plates are answered as sent.
        app.MapPost("/api/v1/camerachannel/getlistvehiclechannelname", (VehicleListChannelRequest request, HttpContext context) =>
        {
            var session = Api.Session(context, store);
            var vehicles = request.ListVehiclePlate?.Count > 0
                ? request.ListVehiclePlate.Select(plate => (Plate: plate, Vehicle: Find(store, session.User, plate))).Where(p => p.Vehicle is not null).ToList()
                : CameraVehicles(store, Company(store, session.User, xnCode: request.XNCode)).Select(v => (Plate: v.Plate, Vehicle: v)).ToList();
            lock (store.CameraSessions)
            {
                return Api.Ok(vehicles.Select(p =>
                {
                    var device = store.Camera(p.Vehicle.Id);
                    return new VehicleListChannelResponse
                    {
                        VehiclePlate = p.Plate, PrivateCode = p.Vehicle.PrivateCode, Channels = [.. device.Channels],
                        VehicleChannels = Enumerable.Range(1, p.Vehicle.CameraChannels).Select(channel => new VehicleChannelResponse
                        {
                            Channel = channel, ChannelName = store.ChannelName(device, channel, request.LanguageID),
                            ChannelStatus = Live(store, session.Token, p.Vehicle.Id, channel) is null ? CameraChannelStatus.IsStopped : CameraChannelStatus.IsPlaying,
                        }).ToList(),
                    };
                }).ToList());
            }
        });

        app.MapGet("/camera/images/{id:long}.png", (long id) =>
            store.CameraSnapshots.ElementAtOrDefault((int)id - 1) is { } snapshot ? Results.File(Frame(snapshot.VehicleId, snapshot.Channel, snapshot.Time), "image/png") : Results.NotFound());

        // The current frame of a live stream, or of a playback as far as it has run; gone once it ended.
        app.MapGet("/camera/streams/{id}", (string id) =>
        {
            CameraSessionData session;
            lock (store.CameraSessions) session = store.CameraSessions.FirstOrDefault(s => s.Id == id && s.Active);
            if (session is null) return Results.NotFound();
            return Results.File(Frame(session.VehicleId, session.Channel, session.IsPlayback ? session.From + (DateTime.Now - session.Started) : DateTime.Now), "image/png");
        });

        app.MapGet("/camera/videos/{id:long}", (long id) =>
            Uploads(store).FirstOrDefault(u => u.Id == id && u.Status == VideoUploadStatus.UploadSuccess) is { } upload
                ? Results.File(Frame(upload.VehicleId, upload.Channel, upload.Start), "image/png") : Results.NotFound());
    }

    /// <summary>
    /// The camera vehicle of the plate (with or without the "_C" suffix), or of the id when one is
    /// given, if the user may see it: one of the user's company, or any for a support user.
    /// </summary>
    internal static VehicleData Find(Store store, UserData user, string plate = null, long id = 0)
    {
        var key = plate?.Trim() ?? string.Empty;
        if (key.EndsWith("_C", StringComparison.OrdinalIgnoreCase)) key = key[..^2];
        return store.Vehicles.FirstOrDefault(v => v.CameraChannels > 0 && (user.IsSupport || v.CompanyId == user.CompanyId)
            && (id != 0 ? v.Id == id : string.Equals(v.Plate, key, StringComparison.OrdinalIgnoreCase)));
    }

    /// <summary>
    /// The company a list covers: the user's own, or for a support user the one the request names.
    /// </summary>
    internal static int Company(Store store, UserData user, int companyId = 0, int xnCode = 0)
    {
        if (!user.IsSupport) return user.CompanyId;
        return store.Companies.FirstOrDefault(c => c.Id == companyId || (companyId == 0 && c.XNCode == xnCode))?.Id ?? user.CompanyId;
    }

    internal static string ImageUrl(HttpContext context, CameraSnapshotData snapshot) => $"{Base(context)}/camera/images/{snapshot.Id}.png";

    private static IEnumerable<VehicleData> CameraVehicles(Store store, int companyId) => store.VehiclesOf(companyId).Where(v => v.CameraChannels > 0);

    /// <summary>
    /// The ids of the plate's vehicle, or of the company's camera vehicles for no plate; null for an
    /// unknown plate.
    /// </summary>
    private static List<long> Vehicles(Store store, UserData user, string plate, int xnCode)
    {
        if (string.IsNullOrWhiteSpace(plate)) return CameraVehicles(store, Company(store, user, xnCode: xnCode)).Select(v => v.Id).ToList();
        return Find(store, user, plate) is { } vehicle ? [vehicle.Id] : null;
    }

    private static string Base(HttpContext context) => $"{context.Request.Scheme}://{context.Request.Host}";

    /// <summary>
    /// The channels of a bit mask (channel 1 is bit 0), or the one channel.
    /// </summary>
    private static IEnumerable<int> Channels(int channel, bool mask) => mask ? Enumerable.Range(1, 31).Where(c => (channel >> (c - 1) & 1) == 1).ToList() : [channel];

    private static int Source(int source) => source > 0 ? source : (int)CameraSource.APP;

    private static CameraSessionData Live(Store store, string token, long vehicleId, int channel) =>
        store.CameraSessions.FirstOrDefault(s => s.Active && !s.IsPlayback && s.Token == token && s.VehicleId == vehicleId && s.Channel == channel);

    private static bool End(IEnumerable<CameraSessionData> sessions)
    {
        var ended = sessions.ToList();
        foreach (var session in ended) session.Expires = DateTime.Now;
        return ended.Count > 0;
    }

    /// <summary>
    /// The other users with an active live (or playback) session on the vehicle.
    /// </summary>
    private static List<StreamUserRequest> Users(Store store, long vehicleId, bool playback, string exceptToken) =>
        store.CameraSessions.Where(s => s.Active && s.IsPlayback == playback && s.VehicleId == vehicleId && s.Token != exceptToken)
            .Select(s => new StreamUserRequest { User = s.UserName, Source = s.Source, Session = s.Viewer })
            .DistinctBy(u => (u.User, u.Source, u.Session)).ToList();

    private static List<CameraUploadData> Uploads(Store store)
    {
        lock (store.CameraUploads) return store.CameraUploads.Where(u => !u.Cancelled).ToList();
    }

    private static (VehicleData Vehicle, string ChannelName) Describe(Store store, CameraUploadData upload, int languageId) =>
        (store.Vehicles.First(v => v.Id == upload.VehicleId), store.ChannelName(store.Camera(upload.VehicleId), upload.Channel, languageId));

    private static AppVideoTimeInfor Period(Store store, CameraDeviceData device, int channel, DateTime start, DateTime end, int languageId) =>
        new() { Channel = channel, ChannelName = store.ChannelName(device, channel, languageId), StartTime = start, EndTime = end };

    private static ImageInfoRespone Image(Store store, HttpContext context, CameraSnapshotData snapshot, int total)
    {
        var vehicle = store.Vehicles.First(v => v.Id == snapshot.VehicleId);
        return new ImageInfoRespone
        {
            Url = ImageUrl(context, snapshot), ChannelName = store.ChannelName(store.Camera(vehicle.Id), snapshot.Channel, 1), Time = snapshot.Time, Speed = snapshot.Speed,
            CurrentAddress = store.AddressOf(snapshot.Lat, snapshot.Lng, vehicle.CompanyId), VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, Channel = snapshot.Channel,
            Lat = snapshot.Lat, Lng = snapshot.Lng, TotalCount = total,
        };
    }

    private static PackageCameraData Package(Store store, VehicleData vehicle)
    {
        var device = store.Camera(vehicle.Id);
        return new PackageCameraData
        {
            IMEI = vehicle.Imei, VehiclePlate = vehicle.Plate + "_C", XNCode = store.Companies.First(c => c.Id == vehicle.CompanyId).XNCode,
            ServerServiceInfoEnt = new ServerServiceInfo { HasVideoStream = true, HasImageCapture = device.ImageChannels > 0, IncludeQcvn31 = device.IncludeQcvn31, Channel = device.Channels.Count, Channels = [.. device.Channels] },
            CloudServiceInfoInfoEnt = new CloudServiceInfo { Days = device.CloudDays, Channels = device.CloudDays > 0 ? device.Channels.Count : 0 },
            SimCardServiceInfoEnt = new SimCardServiceInfo { Code = device.SimCode, Network = device.SimNetwork, Capacity = device.SimCapacity },
            TCDBServiceInfoEnt = new TCDBServiceInfo(),
        };
    }

    private static readonly (byte R, byte G, byte B)[] Palette = [(52, 152, 219), (46, 204, 113), (230, 126, 34), (155, 89, 182)];

    /// <summary>
    /// A 320x180 PNG frame: sky and road in the vehicle's colour for the front channel and a dim
    /// cabin for the others, darker at night.
    /// </summary>
    private static byte[] Frame(long vehicleId, int channel, DateTime time)
    {
        const int width = 320, height = 180;
        var light = time.Hour is >= 6 and < 18 ? 1.0 : 0.35;
        var colour = Palette[(int)(vehicleId % Palette.Length)];
        (byte, byte, byte) Shade((byte R, byte G, byte B) c, double f) => ((byte)(c.R * f * light), (byte)(c.G * f * light), (byte)(c.B * f * light));
        var top = channel == 1 ? Shade(colour, 1) : Shade((70, 70, 80), 1);
        var bottom = channel == 1 ? Shade((90, 90, 90), 1) : Shade(colour, 0.6);

        var raw = new MemoryStream();
        using (var zlib = new ZLibStream(raw, CompressionLevel.Fastest, true))
        {
            var row = new byte[1 + width * 3];
            for (var y = 0; y < height; y++)
            {
                var (r, g, b) = y < height / 2 ? top : bottom;
                for (var x = 0; x < width; x++)
                {
                    row[1 + x * 3] = r;
                    row[2 + x * 3] = g;
                    row[3 + x * 3] = b;
                }
                zlib.Write(row);
            }
        }
        var header = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(header, width);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
        header[8] = 8;
        header[9] = 2;
        var png = new MemoryStream();
        png.Write([137, 80, 78, 71, 13, 10, 26, 10]);
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", raw.ToArray());
        Chunk(png, "IEND", []);
        return png.ToArray();
    }

    private static void Chunk(Stream png, string type, byte[] data)
    {
        var number = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
        png.Write(number);
        var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        png.Write(body);
        var crc = 0xFFFFFFFFu;
        foreach (var b in body)
        {
            crc ^= b;
            for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
        }
        BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
        png.Write(number);
    }
}
