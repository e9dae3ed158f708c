/*
 * Holds a SimType, a decimal Money amount and the date it was last updated.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class SIMDetail
    {
        public SimType SimType { get; set; }
        public decimal Money { get; set; }
        public DateTime UpdatedDate { get; set; }
    }
}
