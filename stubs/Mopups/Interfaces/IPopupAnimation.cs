// Stand-in for Mopups' IPopupAnimation (the real library is not available here).
namespace Mopups.Interfaces;

/// <summary>
/// How a popup enters and leaves the screen.
/// </summary>
public interface IPopupAnimation
{
}
