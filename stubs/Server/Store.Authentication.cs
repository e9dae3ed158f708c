using SylaLor.Entities.Enums;

namespace SylaLor.Server;

/// <summary>
/// Verification codes: each one the server "sends" by text message is kept here (and written to
/// the console) with its expiry, and checked against what the app sends back.
/// </summary>
public partial class Store
{
    private readonly Random codes = new();

    public Dictionary<string, SentCode> SentCodes { get; } = [];

    /// <summary>
    /// The recovery codes sent to a phone number on a day; past SendsPerDay a send is refused.
    /// </summary>
    public Dictionary<(string Phone, DateTime Day), int> Sends { get; } = [];
    public const int SendsPerDay = 5;

    /// <summary>
    /// The users whose recovery code passed, with when; a new password is accepted after it.
    /// </summary>
    public Dictionary<string, DateTime> CodeChecked { get; } = new(StringComparer.OrdinalIgnoreCase);

    public UserData FindUser(string userName) => Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));

    public string SendCode(string phoneNumber, string userName)
    {
        var code = codes.Next(0, 1_000_000).ToString("000000");
        SentCodes[phoneNumber] = new SentCode { Code = code, UserName = userName, Expires = DateTime.Now.AddMinutes(3) };
        Console.WriteLine($"Text message to {phoneNumber}: verification code {code}");
        return code;
    }

    public StateVerifyCode CheckCode(string phoneNumber, string code)
    {
        if (phoneNumber is null || !SentCodes.TryGetValue(phoneNumber, out var sent)) return StateVerifyCode.Wrong;
        if (sent.Expires < DateTime.Now) return StateVerifyCode.Expired;
        if (sent.WrongCount >= 5) return StateVerifyCode.WrongOverTime;
        if (sent.Code != code)
        {
            sent.WrongCount++;
            return sent.WrongCount >= 5 ? StateVerifyCode.WrongOverTime : StateVerifyCode.Wrong;
        }
        SentCodes.Remove(phoneNumber);
        CodeChecked[sent.UserName] = DateTime.Now;
        return StateVerifyCode.Success;
    }
}

public class SentCode
{
    public string Code { get; set; }
    public string UserName { get; set; }
    public DateTime Expires { get; set; }
    public int WrongCount { get; set; }
}
