using System.Linq;
using Mopups.Services;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Views;

namespace SylaLor.Core.Helper
{
    public static class BatteryHelper
    {
        /// <summary>
        /// Shows the battery saver popup when the system restricts the app's battery use, unless
        /// the user has asked not to see it again or it is already open.
        /// </summary>
        public static void IsShowPopupWhenAppUseBatteryRestricted()
        {
            var settingService = ServiceHelpers.GetService<ISettingService>();
            var batteryService = ServiceHelpers.GetService<IBatteryService>();
            if (settingService?.IsShowPopupWhenAppUseBatteryRestricted != true || batteryService?.IsAppUseBatteryRestricted() != true)
            {
                return;
            }
            ServiceHelpers.GetService<IPlatformService>().RunOnUIThread(async () =>
            {
                if (!MopupService.Instance.PopupStack.Any(x => x is BatterySaverPage))
                {
                    await MopupService.Instance.PushAsync(new BatterySaverPage());
                }
            });
        }
    }
}
