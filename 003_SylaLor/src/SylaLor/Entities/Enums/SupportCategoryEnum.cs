using System.ComponentModel;

namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Support request categories; the description is the category code the server uses.
    /// </summary>
    public enum SupportCategoryEnum
    {
        [Description("CHANGEVEHICLE")]
        CHANGEVEHICLE = 1,
        [Description("STOPVEHICLE")]
        STOPVEHICLE = 2,
        [Description("UPGRADE4G")]
        UPGRADE4G = 3,
        [Description("UPGRADE4G")]
        Upgrade4G = UPGRADE4G
    }
}
