namespace SylaLor.Core.Features;

/// <summary>
/// Adding or editing a delivery: its photos, the vehicle (picked in the vehicle lookup, whose
/// choice comes back to the view model as "Vehicle"), the delivery point (a company point or a
/// point on the map) and a note.
/// </summary>
public partial class ModifyDeliveryPhotoPortrait : ContentView
{
    public ModifyDeliveryPhotoPortrait()
    {
        InitializeComponent();
        vehicleCombobox.TappedCommand = new Command(async () =>
        {
            if (BindingContext is GpsViewModelBase viewModel)
            {
                await viewModel._navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage");
            }
        });
    }
}
