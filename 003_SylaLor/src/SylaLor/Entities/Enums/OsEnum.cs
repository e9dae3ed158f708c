using System.ComponentModel;

namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Operating systems an app version is published for; the description is the stored OS text.
    /// </summary>
    public enum OsEnum
    {
        [Description("Android")]
        Android = 1,
        [Description("iOS")]
        IOS = 2
    }
}
