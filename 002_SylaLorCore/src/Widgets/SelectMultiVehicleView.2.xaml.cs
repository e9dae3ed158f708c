namespace SylaLor.Core.Widgets;

public partial class SelectMultiVehicleView : ContentView
{

}
