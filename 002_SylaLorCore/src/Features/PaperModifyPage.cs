/*
 * Hosts the paper input form and picks its mode from the navigation parameters. When a PaperModel
 * arrives under the "Paper" key, the page opens in navigate mode, gives the paper to the view
 * model and finds its vehicle in the session's online vehicle list. Otherwise the page opens as a
 * modal. In both cases the paper types are loaded afterwards.
 */
using PelleNix.Core.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
    public class PaperModifyPage : ViewBase<PaperModifyViewModel>
    {
        public PaperModifyPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(GpsBaseContentPage.PageTitleProperty, PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("PAPERINFO_TITLE_PAPER_INPUT"));
        }
        protected override void SetupPortraitLayout()
        {
            PageContent = new PaperModifyPortrait();
            if (ViewModelParameters != null && ViewModelParameters.ContainsKey("Paper") && ViewModelParameters.TryGetValue("Paper", out PaperModel paper))
            {
                PageMode = PageMode.Navigate;
                ViewModel.Paper = paper;
                var tmpVehicle = SessionStorage.ListVehicleOnline.FirstOrDefault(x => x.VehicleId == paper.FK_VehicleID);
                // Only the id, private code and plate are copied into a new Vehicle, so the view
                // model never holds the session list's object. If no vehicle has that id, an empty
                // Vehicle is used.
                ViewModel.SelectedVehicle = tmpVehicle == null ?  new Vehicle() : new Vehicle
                {
                    VehicleId = tmpVehicle.VehicleId,
                    PrivateCode = tmpVehicle.PrivateCode,
                    VehiclePlate = tmpVehicle.VehiclePlate
                };
            }
            else
            {
                PageMode = PageMode.Modal;
            }
            ViewModel.GetListPaperType();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
