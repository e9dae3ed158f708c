// Stand-in for Mopups' MopupService (the real library is not available here).
using Mopups.Interfaces;

namespace Mopups.Services;

public static class MopupService
{
    public static IPopupNavigation Instance { get; } = new PopupNavigation();
}
