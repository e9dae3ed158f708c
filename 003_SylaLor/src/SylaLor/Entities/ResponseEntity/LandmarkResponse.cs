namespace SylaLor.Entities.ResponseEntity
{
    public class LandmarkResponse
    {
    }
}
