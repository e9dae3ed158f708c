/*
 * Saves a named point for a user; the longitude travels in the property Longtitude.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class BookmarkLocationRequest
    {
        public Guid UserID { get; set; }
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
        public string AddressName { get; set; }
    }
}
