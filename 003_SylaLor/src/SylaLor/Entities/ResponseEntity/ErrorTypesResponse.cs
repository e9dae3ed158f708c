/*
 * Pairs an integer error type key with its display name and stores nothing else.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ErrorTypesResponse
    {
        public int PK_ErrorTypeID { get; set; }
        public string Name { get; set; }
    }
}
