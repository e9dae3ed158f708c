/*
 * Navigation contract. OnTapMenu and NavigateTabPage take a menu key, NavigateMenuPage takes a
 * page name, and each Goto method targets one named page. Every method receives the selected
 * Vehicle and returns a Task for callers to await.
 */
using SylaLor.Entities.ResponseEntity;
using System.Threading.Tasks;

namespace SylaLor.Core.Interfaces
{
    public interface INavigateMenuService
    {
        Task OnTapMenu(string menuKey, Vehicle carinfo);

        Task NavigateTabPage(string menuKey, Vehicle carinfo);

        Task NavigateMenuPage(string page, Vehicle carinfo);
        Task GotoVideoPage(Vehicle carinfo);

        Task GotoExportVideoPage(Vehicle carinfo);

        Task GotoImageMonitoringPage(Vehicle carinfo);

        Task GotoSupportPage(Vehicle carinfo);
        Task GotoVehicleDetailPage(Vehicle carinfo);

        Task GotoVideoPlaybackPage(Vehicle carinfo);
        Task GotoCameraPage(Vehicle carinfo);
    }
}
