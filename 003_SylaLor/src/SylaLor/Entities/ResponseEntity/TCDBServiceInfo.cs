/*
 * Declares no members, so it holds no data beyond its type. PackageCameraData still keeps one as
 * TCDBServiceInfoEnt.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class TCDBServiceInfo
    {
    }
}
