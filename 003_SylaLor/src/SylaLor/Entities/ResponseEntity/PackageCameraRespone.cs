/*
 * Wraps a list of PackageCameraData entries under Data.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PackageCameraRespone
    {
        public List<PackageCameraData> Data { get; set; }
    }
}
