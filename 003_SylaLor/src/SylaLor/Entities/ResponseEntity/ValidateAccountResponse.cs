/*
 * Returns whether an account validation succeeded, together with a ValidateStrength value.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class ValidateAccountResponse
    {
        public bool IsSuccess { get; set; }
        public ValidateStrength ValidateStrength { get; set; }
    }
}
