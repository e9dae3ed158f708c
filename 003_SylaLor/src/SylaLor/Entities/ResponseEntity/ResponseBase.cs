namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// Envelope of every API answer: the HTTP-like status code and the payload.
    /// </summary>
    public class ResponseBase<T>
    {
        public int statusCode { get; set; }
        public T data { get; set; }
    }
}
