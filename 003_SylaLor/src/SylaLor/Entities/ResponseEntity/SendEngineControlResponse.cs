/*
 * Reports whether an engine control send succeeded, along with an integer State.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class SendEngineControlResponse
    {
        public bool IsSuccess { get; set; }
        public int State { get; set; }
    }
}
