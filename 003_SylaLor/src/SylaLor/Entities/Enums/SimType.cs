namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Kind of SIM card fitted in a device.
    /// </summary>
    public enum SimType
    {
        SimGo = 1
    }
}
