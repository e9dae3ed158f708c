/*
 * Carries a single station number as a string.
 */
namespace SylaLor.Service.Models
{
    public class StationDto
    {
        public string StationNo { get; set; }
    }
}
