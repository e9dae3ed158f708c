namespace SylaLor.Entities.ResponseEntity
{
    public class CameraStartRespone
    {
        public int Channel { get; set; }
    }
}
