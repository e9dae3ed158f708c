/*
 * A company and one latitude and longitude pair to look up.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class GeocodeRequest
    {
        public int CompanyID { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }
}
