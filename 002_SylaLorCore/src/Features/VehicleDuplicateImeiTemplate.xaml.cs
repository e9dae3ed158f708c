/*
 * Code-behind for a content view whose constructor only builds its XAML-declared layout.
 */
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features
{
    public partial class VehicleDuplicateImeiTemplate : ContentView
	{
		public VehicleDuplicateImeiTemplate()
		{
			InitializeComponent();
		}
	}
}
