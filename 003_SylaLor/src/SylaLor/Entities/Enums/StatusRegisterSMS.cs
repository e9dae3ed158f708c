namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Outcome of asking the server to send a verification SMS.
    /// </summary>
    public enum StatusRegisterSMS
    {
        Success = 1,
        Sent = 2,
        LogAPIFail = 3,
        SendAPIFail = 4,
        OvercountOneDay = 5,
        WasRegister = 6
    }
}
