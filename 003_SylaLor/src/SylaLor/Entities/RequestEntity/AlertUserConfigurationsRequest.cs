/*
 * One user's alert setting: alert types, vehicles and receive times are each held in one string
 * rather than a list.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AlertUserConfigurationsRequest
    {
        public int Id { get; set; }
        public Guid FK_UserID { get; set; }
        public int FK_CompanyID { get; set; }
        public string AlertTypeIDs { get; set; }
        public string VehicleIDs { get; set; }
        public string ReceiveTimes { get; set; }
    }
}
