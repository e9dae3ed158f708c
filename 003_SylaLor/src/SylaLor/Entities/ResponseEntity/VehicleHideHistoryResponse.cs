/*
 * One hide-history entry of a vehicle: when, by which user, a flag, an error name and a note.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleHideHistoryResponse
    {
        public DateTime CreatedDate { get; set; }
        public string UserName { get; set; }
        public int Flag { get; set; }
        public string ErrorName { get; set; }
        public string Note { get; set; }
    }
}
