/*
 * Describes a landmark's name, coordinates and radius, with a landmark-management flag. The id and
 * radius are nullable, so either may be absent.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class LandmarkLocationResponse
    {
        public int? PK_LandmarkID { get; set; }
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int? Radius { get; set; }
        public bool IsLandmarkManagement { get; set; }
    }
}
