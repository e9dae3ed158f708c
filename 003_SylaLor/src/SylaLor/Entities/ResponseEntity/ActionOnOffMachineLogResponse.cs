/*
 * One row of an on/off action log: an order number, the nullable raw action and state with their
 * display strings, the vehicle, the action time, the private code and the user.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ActionOnOffMachineLogResponse
    {
        public int OrderNumber { get; set; }
        public bool? Action { get; set; }
        public string ActionStr { get; set; }
        public int? State { get; set; }
        public string StateStr { get; set; }
        /// <summary>
        /// Spelled VehiclePate. Any code that reads this row must use that exact name.
        /// </summary>
        public string VehiclePate { get; set; }
        public DateTime TimeAction { get; set; }
        public string PrivateCode { get; set; }
        public string UserName { get; set; }
    }
}
