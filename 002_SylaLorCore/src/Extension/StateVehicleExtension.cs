using System;
using PelleNix.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Extension
{
    /// <summary>
    /// A vehicle's state as the online screens show it. State bits: 1 engine on, 2 door open,
    /// 4 air conditioner on. Times are judged against the server's clock once it is known.
    /// </summary>
    public static class StateVehicleExtension
    {
        private const int EngineOnBit = 1;
        private const int AirConditionerOnBit = 4;

        /// <summary>
        /// Fee state of a vehicle whose service is suspended for unpaid fees.
        /// </summary>
        private const byte SuspendedMessageId = 128;

        private const string OnKey = "ONLINE_LABEL_ON";
        private const string OffKey = "ONLINE_LABEL_OFF";

        /// <summary>
        /// A vehicle that has not reported for longer has lost its signal.
        /// </summary>
        private static readonly TimeSpan LostSignalTime = TimeSpan.FromMinutes(30);

        /// <summary>
        /// An engine command reaches only a vehicle that reported within this time.
        /// </summary>
        private static readonly TimeSpan RemoteEngineReachTime = TimeSpan.FromMinutes(10);

        private static DateTime Now => StaticSettings.TimeServer == default ? DateTime.Now : StaticSettings.TimeServer;

        public static bool IsLostGSM(DateTime vehicleTime) => Now - vehicleTime > LostSignalTime;

        /// <summary>
        /// The vehicle still reports but its position is older than the signal-loss time.
        /// </summary>
        public static bool IsLostGPS(DateTime gpsTime, DateTime vehicleTime) => vehicleTime - gpsTime > LostSignalTime;

        /// <summary>
        /// Whether the marker is the lost-GPS one (a vehicle without GSM shows the GSM warning).
        /// </summary>
        public static bool IsLostGPSIcon(DateTime gpsTime, DateTime vehicleTime) => !IsLostGSM(vehicleTime) && IsLostGPS(gpsTime, vehicleTime);

        /// <summary>
        /// Too long without a report for an engine command to reach the vehicle.
        /// </summary>
        public static bool IsLostGSMRemoteEngine(this DateTime vehicleTime) => Now - vehicleTime > RemoteEngineReachTime;

        /// <summary>
        /// The vehicle is moving at the speed last reported (km/h).
        /// </summary>
        public static bool IsMoving(this int velocity) => velocity > 0;

        /// <summary>
        /// The vehicle's service is suspended for unpaid fees; its fee state alone decides.
        /// </summary>
        public static bool IsVehicleDebtMoney(byte messageId, string dataExt) => messageId == SuspendedMessageId;

        public static bool IsEngineOn(int state) => (state & EngineOnBit) != 0;

        /// <summary>
        /// The localization key of the engine's state (on / off).
        /// </summary>
        public static string EngineState(this VehicleOnline vehicle) => IsEngineOn(vehicle.State) ? OnKey : OffKey;

        /// <summary>
        /// The localization key of the air conditioner's state (on / off).
        /// </summary>
        public static string AirConditionerOn(int state) => (state & AirConditionerOnBit) != 0 ? OnKey : OffKey;

        /// <summary>
        /// The ids of the vehicle's groups, from its comma-separated GroupIDs (0 for an entry that
        /// is not a number).
        /// </summary>
        public static IEnumerable<int> GroupIds(this VehicleOnline vehicle) =>
            (vehicle.GroupIDs ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(g => int.TryParse(g, out var id) ? id : 0);
    }
}
