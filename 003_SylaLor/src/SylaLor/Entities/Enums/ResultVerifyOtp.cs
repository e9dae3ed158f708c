namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Outcome of checking a vehicle OTP sent by SMS.
    /// </summary>
    public enum ResultVerifyOtp
    {
        Success = 1,
        Wrong = 2,
        Expired = 3
    }
}
