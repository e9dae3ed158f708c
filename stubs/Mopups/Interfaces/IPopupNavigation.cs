// Stand-in for Mopups' IPopupNavigation (the real library is not available here).
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupNavigation
{
    /// <summary>
    /// The popups shown, the top one last.
    /// </summary>
    IReadOnlyList<PopupPage> PopupStack { get; }

    Task PushAsync(PopupPage page, bool animate = true);

    Task PopAsync(bool animate = true);

    Task PopAllAsync(bool shouldAnimate = true);

    Task RemovePageAsync(PopupPage page, bool animate = true);
}
