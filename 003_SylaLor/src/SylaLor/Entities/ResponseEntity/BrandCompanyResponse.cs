/*
 * One agency: its Guid id, name and address, map coordinates, and agency type as both a name and
 * an integer code.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class BrandCompanyResponse
    {
        public Guid PK_AgencyID { get; set; }
        public string AgencyName { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string AgencyTypeName { get; set; }
        public int AgencyType { get; set; }
    }
}
