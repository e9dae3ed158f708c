namespace SylaLor.Service.Models
{
    /// <summary>
    /// A row of the test scenarios page: Id holds the scenario's time, StationRoute its description.
    /// </summary>
    public class BookingDto
    {
        public string Id { get; set; }
        public StationDto StationRoute { get; set; }
    }
}
