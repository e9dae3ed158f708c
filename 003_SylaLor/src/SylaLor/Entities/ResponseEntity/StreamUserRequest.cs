namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A user who is watching a camera, and from which source.
    /// </summary>
    public class StreamUserRequest
    {
        public string User { get; set; }
        public int Source { get; set; }
        public string Session { get; set; }
    }
}
