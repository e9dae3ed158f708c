using System.ComponentModel;

namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Vehicle paper categories; the text key is PAPERCATEGORYTYPE_ plus the upper-cased name.
    /// </summary>
    public enum PaperCategoryType
    {
        [Description("All")]
        ALL = 0,
        Registration = 1,
        Insurance = 2,
        CabSign = 3
    }
}
