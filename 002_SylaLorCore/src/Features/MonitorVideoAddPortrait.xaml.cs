/*
 * Portrait content for the channel picker, laid out in XAML.
 */
namespace SylaLor.Core.Features;

public partial class MonitorVideoAddPortrait : ContentView
{
    public MonitorVideoAddPortrait()
    {
        InitializeComponent();
    }
}
