/*
 * Handles taps on this popup's menu items by their ID: IDs 0, 1 and 4 close the popup before
 * running their action, while ID 3 runs with the popup still open.
 */
using Mopups.Pages;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SylaLor.Core.Features;

public partial class VehicleOnlineInfoPopup : PopupPage
{
    /// <summary>
    /// A new Command is built on every read of this property.
    /// </summary>
    ICommand TapItemMenuCommand => new Command(ExecuteTapItemMenuCommand);

    private async void ExecuteTapItemMenuCommand(object obj)
    {
        // Other parameter types, and IDs not checked below such as 2, are ignored.
        if (obj is MenuItemView menuItemView)
        {
            if (menuItemView.ID == 0)
            {
                //Chi tiết thông tin phương tiện
                await Task.Delay(1);
                // The pop is awaited first, so the next action starts only after the pop finishes.
                await Mopups.Services.MopupService.Instance.PopAsync();
                OpenChiTietPopup();
            }
            else if (menuItemView.ID == 1)
            {
                //Chỉ đường đến phương tiện
                await Task.Delay(1);
                await Mopups.Services.MopupService.Instance.PopAsync();
                Navigate();
            }
            else if (menuItemView.ID == 3)
            {
                //Mã hóa camera
                MaHoaCamera();
            }
            else if (menuItemView.ID == 4)
            {
                //Hiển thị đường đi của phương tiện
                await Task.Delay(1);
                await Mopups.Services.MopupService.Instance.PopAsync();
                ShowTraceVehicle();
            }
        }
    }
}
