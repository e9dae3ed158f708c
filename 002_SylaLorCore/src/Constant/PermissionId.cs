using SylaLor.Entities.Enums;

namespace SylaLor.Core.Constant
{
    /// <summary>
    /// Permissions the paper forms check.
    /// </summary>
    public static class PermissionId
    {
        /// <summary>
        /// Changing a vehicle's papers.
        /// </summary>
        public const int Edit = (int)PermissionCommon.UPDATE_PAPERINFO;
    }
}
