namespace SylaLor.Core.Helper
{
    /// <summary>
    /// The configuration of the signed-in user's company, from the server's mobile configuration
    /// (loaded through MobileSettingHelper.Load).
    /// </summary>
    public static class CompanyConfigurationHelper
    {
        public static bool CalculateRealGasNormsByTimeMaChineOnAndStop => MobileSettingHelper.GetBool(nameof(CalculateRealGasNormsByTimeMaChineOnAndStop), false);

        /// <summary>
        /// Days before a paper expires from which it may be registered again.
        /// </summary>
        public static int DayAllowRegister => MobileSettingHelper.GetInt(nameof(DayAllowRegister), 30);

        /// <summary>
        /// The longest range, in days, of the delivery history.
        /// </summary>
        public static int AllowedDayView_DeliveryHistories => MobileSettingHelper.GetInt(nameof(AllowedDayView_DeliveryHistories), 31);

        public static bool IsDisplayPopupSendEngineControl => MobileSettingHelper.GetBool(nameof(IsDisplayPopupSendEngineControl), false);

        public static bool EnableOneVehicleInMultiGroup => MobileSettingHelper.GetBool(nameof(EnableOneVehicleInMultiGroup), false);

        public static bool HideDriverViolateIconOnline => MobileSettingHelper.GetBool(nameof(HideDriverViolateIconOnline), false);

        public static bool HideDriverViolate10HIconOnline => MobileSettingHelper.GetBool(nameof(HideDriverViolate10HIconOnline), false);

        /// <summary>
        /// 1: the air conditioner's state follows the engine's.
        /// </summary>
        public static int ConditionStateByMachine => MobileSettingHelper.GetInt(nameof(ConditionStateByMachine), 0);
    }
}
