namespace SylaLor.Core.Features
{
    /// <summary>
    /// What the opening page hands the picker: the vehicles of the chosen states and the vehicles
    /// already picked.
    /// </summary>
    public partial class VehicleMultiSelectLookupViewModel
    {
        public List<VehicleOnline> ListVehicleStatus { get; set; }

        public List<long> CurrentSelectedVehicleID { get; set; } = [];
    }
}
