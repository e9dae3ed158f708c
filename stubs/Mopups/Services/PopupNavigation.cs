// Stand-in for Mopups' popup navigation (the real library is not available here).
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

/// <summary>
/// Keeps the popup stack and shows each popup as a modal page over the application's window.
/// </summary>
internal class PopupNavigation : IPopupNavigation
{
    readonly List<PopupPage> popupStack = [];

    public IReadOnlyList<PopupPage> PopupStack => popupStack;

    static INavigation Navigation
    {
        get
        {
            var application = Application.Current;
            var page = application?.Windows.Count > 0 ? application.Windows[0].Page : application?.MainPage;
            return page?.Navigation ?? throw new InvalidOperationException("There is no window page to show a popup over.");
        }
    }

    public async Task PushAsync(PopupPage page, bool animate = true)
    {
        if (popupStack.Contains(page))
        {
            throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before pushing it again.");
        }

        var navigation = Navigation;
        popupStack.Add(page);
        await navigation.PushModalAsync(page, animate);
    }

    public Task PopAsync(bool animate = true)
    {
        if (popupStack.Count == 0)
        {
            throw new InvalidOperationException("The popup stack is empty.");
        }

        return RemovePageAsync(popupStack[^1], animate);
    }

    public async Task PopAllAsync(bool shouldAnimate = true)
    {
        while (popupStack.Count > 0)
        {
            await RemovePageAsync(popupStack[^1], shouldAnimate);
        }
    }

    public async Task RemovePageAsync(PopupPage page, bool animate = true)
    {
        if (!popupStack.Remove(page))
        {
            throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");
        }

        var navigation = Navigation;
        // A modal page can only leave from the top of the modal stack.
        if (navigation.ModalStack.Count > 0 && navigation.ModalStack[^1] == page)
        {
            await navigation.PopModalAsync(animate);
        }
    }
}
