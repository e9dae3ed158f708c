namespace SylaLor.Entities.ResponseEntity
{
    public class AlertPassengerResponse
    {
        public string Content { get; set; }
    }
}
