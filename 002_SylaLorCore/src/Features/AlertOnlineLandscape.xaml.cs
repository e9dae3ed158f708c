/*
 * A partial content view whose constructor is empty and performs no setup.
 */
namespace SylaLor.Core.Features;

public partial class AlertOnlineLandscape : ContentView
{
    public AlertOnlineLandscape()
    {
    }
}
