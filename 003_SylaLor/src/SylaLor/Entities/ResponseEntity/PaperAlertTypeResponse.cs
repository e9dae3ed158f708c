/*
 * Pairs a PaperAlertType enum value with its display name.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class PaperAlertTypeResponse
    {
        public PaperAlertType EnumType { get; set; }
        public string Name { get; set; }
    }
}
