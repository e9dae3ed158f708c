/*
 * A view whose constructor only loads its XAML-declared layout.
 */
namespace SylaLor.Core.Features;

public partial class SpeedOversDetailReportPortrait : ContentView
{
	public SpeedOversDetailReportPortrait()
	{
		InitializeComponent();
	}
}
