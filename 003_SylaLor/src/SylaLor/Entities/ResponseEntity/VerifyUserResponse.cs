/*
 * Reports an SMS registration state and a countdown in seconds.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class VerifyUserResponse
    {
        public StatusRegisterSMS StateRegister { get; set; }
        public int SecondCountDown { get; set; }
    }
}
