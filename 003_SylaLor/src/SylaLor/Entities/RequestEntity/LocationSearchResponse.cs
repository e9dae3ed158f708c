/*
 * One location search hit: coordinates as doubles, plus a road name and a full address.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class LocationSearchResponse
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        public string RoadName { get; set; }
        public string Address { get; set; }
    }
}
