/*
 * Content view whose constructor only loads its layout from markup.
 */
namespace SylaLor.Core.Features;

public partial class VehicleDetailLandscape : ContentView
{
    public VehicleDetailLandscape()
    {
		// Named elements from the markup exist only after this call.
		InitializeComponent();
	}    
}
