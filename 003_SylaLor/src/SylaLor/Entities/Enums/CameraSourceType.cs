using System.ComponentModel;

namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Where a user watching a camera stream is connected from; the description is shown to others.
    /// </summary>
    public enum CameraSourceType
    {
        [Description("Web")]
        WEB = 1,
        [Description("App")]
        APP = 2
    }
}
