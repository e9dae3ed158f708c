/*
 * One stop or parking record: start and end times, the stop duration as both a number and a
 * string, machine-on and air-conditioning minutes, temperature text, driver details and address.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class StopParkingRespone
    {
        public int OrderNumber { get; set; }
        public string PrivateCode { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// TotalTimeStop and StopParkingTime are independent, and nothing here keeps the string in
        /// step with the number.
        /// </summary>
        public int TotalTimeStop { get; set; }
        public string StopParkingTime { get; set; }
        public int MinutesOfManchineOn { get; set; }
        public int MinutesOfAirConditioningOn { get; set; }
        public string Temperature { get; set; }
        public string DriverName { get; set; }
        public string EmployeeCode { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public DateTime EndTime { get; set; }
    }
}
