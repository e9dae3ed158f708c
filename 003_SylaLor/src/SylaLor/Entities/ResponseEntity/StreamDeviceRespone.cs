namespace SylaLor.Entities.ResponseEntity
{
    public class StreamDeviceRespone
    {
        public int DKind { get; set; }
    }
}
