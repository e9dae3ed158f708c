namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// Envelope of the route history answer; Param holds the encoded route data.
    /// </summary>
    public class MsgRequest
    {
        public string Param { get; set; }
    }
}
