/*
 * Constructs a content view whose layout is declared in its paired XAML markup.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace SylaLor.Core.Features;

public partial class VehiceHideAddVehiclePortrait : ContentView
{
	public VehiceHideAddVehiclePortrait()
	{
		InitializeComponent();
    }
}
