namespace SylaLor.Entities.ResponseEntity
{
    public class NoticeDetailRespone
    {
        public int Id { get; set; }
        public bool IsAlwayShow { get; set; }
    }
}
