namespace SylaLor.Entities.Constants
{
    /// <summary>
    /// Permission ids of report buttons.
    /// </summary>
    public static class Permision
    {
        public const int MachineVehicleReportExcell = 122;
    }
}
