namespace SylaLor.Entities.ResponseEntity
{
    public class AlertOnlineDetailResponse
    {
        public string AlertName { get; set; }
        public string Content { get; set; }
        public string IconMobile { get; set; }
        public DateTime StartTime { get; set; }
    }
}
