/*
 * Pairs an integer landmark key with a station name.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class LocationStationResponse
    {
        public int PK_LandmarkID { get; set; }
        public string Name { get; set; }
    }
}
