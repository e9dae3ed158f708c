/*
 * Reports IsValid, a MaxDays limit and a HasData flag as plain values.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ValidateHistoryRouteResponse
    {
        public bool IsValid { get; set; }
        public int MaxDays { get; set; }
        public bool HasData { get; set; }
    }
}
