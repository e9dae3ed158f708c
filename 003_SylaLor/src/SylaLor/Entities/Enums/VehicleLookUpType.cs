namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Which screen opened the vehicle multi-select lookup.
    /// </summary>
    public enum VehicleLookUpType
    {
        Online = 1,
        Event = 2,
        MessageInBox = 3,
        Camera = 4,
        VehicleIdle = 5,
        TemperatureSensor = 6,
        GSM = 7,
        Sensor = 8,
        Displacement = 9
    }
}
