namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Outcome of checking a password-recovery verification code.
    /// </summary>
    public enum StateVerifyCode
    {
        Success = 1,
        Wrong = 2,
        WrongOverTime = 3,
        Expired = 4,
        FailOverTime = 5
    }
}
