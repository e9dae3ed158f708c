using SylaLor.Entities.Enums;

namespace SylaLor.Core
{
    /// <summary>
    /// Shared ids the screens compare with: the app build whose menus are integrated, and the
    /// permissions of the main features.
    /// </summary>
    public static class CommonType
    {
        public static class MENUTYPE
        {
            /// <summary>
            /// The build that integrates the tracking features with its own (this app).
            /// </summary>
            public const int INTEGRATE = (int)MobileAppType.JalsaVexDRALAVO;
        }

        public static class PERMISSION
        {
            /// <summary>
            /// Live vehicle tracking.
            /// </summary>
            public const int VEHICLE = 3001;

            /// <summary>
            /// Route history playback.
            /// </summary>
            public const int FUNCTION_HISTORY = 3002;
        }
    }
}
