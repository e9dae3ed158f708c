/*
 * One saved location of a user within a company: coordinates, an address name and an integer id.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class RecentLocationResponse
    {
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
        public string AddressName { get; set; }
        public int Id { get; set; }
        public Guid FK_UserID { get; set; }
        public int CompanyID { get; set; }
    }
}
