namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Outcome of asking the server to send a verification SMS. The screens read the code as sent
    /// under either name, Success or Sent.
    /// </summary>
    public enum StatusRegisterSMS
    {
        OvercountOneDay = -2,
        WasRegister = -1,
        Success = 1,
        Sent = Success,
        SendAPIFail = 2,
        LogAPIFail = 3
    }
}
