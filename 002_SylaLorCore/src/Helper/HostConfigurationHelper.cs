namespace SylaLor.Core.Helper
{
    /// <summary>
    /// App-wide settings of the server's mobile configuration that apply before sign-in too
    /// (loaded through MobileSettingHelper.Load).
    /// </summary>
    public static class HostConfigurationHelper
    {
        /// <summary>
        /// Seconds before a user the server signed out is taken back to the sign-in page.
        /// </summary>
        public static int AutoLogoutCountDown => MobileSettingHelper.GetInt(nameof(AutoLogoutCountDown), 10);

        /// <summary>
        /// Comma-separated passwords that are refused.
        /// </summary>
        public static string PasswordBlacklist => MobileSettingHelper.GetString(nameof(PasswordBlacklist), string.Empty);
    }
}
