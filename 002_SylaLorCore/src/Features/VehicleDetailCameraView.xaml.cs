/*
 * Code-behind for a XAML-defined content view, whose construction only loads the view's markup.
 */
using PelleNix.Core.MarkupExtensions;
using SylaLor.Core.Converters;
using SylaLor.Core.Styles;


namespace SylaLor.Core.Features;

public partial class VehicleDetailCameraView : ContentView
{
    public VehicleDetailCameraView()
	{
		InitializeComponent();
	}
}
