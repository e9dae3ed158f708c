namespace SylaLor.Entities.ResponseEntity
{
    public class LandmarkResponse
    {
        public int PK_LandmarkID { get; set; }
        public int FK_LandmarksGroupID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// In metres; 0 for a boundary.
        /// </summary>
        public int Radius { get; set; }
        /// <summary>
        /// A boundary's vertices as "lat,lng;lat,lng;..." (invariant decimals); empty for a point.
        /// </summary>
        public string Polygon { get; set; }
    }
}
