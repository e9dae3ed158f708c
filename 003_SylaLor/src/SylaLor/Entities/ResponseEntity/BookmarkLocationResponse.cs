/*
 * A bookmarked point with its address name. The Longtitude property keeps that spelling.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class BookmarkLocationResponse
    {
        public double Latitude { get; set; }
        public double Longtitude { get; set; }
        public string AddressName { get; set; }
    }
}
