// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the pager's current page.
using System.Collections;
using System.Collections.Specialized;

namespace Syncfusion.Maui.DataGrid.DataPager;

/// <summary>
/// The items of the pager's current page. Pages loaded on demand are kept until ResetCache, so
/// going back to one shows it without asking again.
/// </summary>
public class PagedCollectionView : IEnumerable, INotifyCollectionChanged
{
    private readonly Dictionary<int, List<object>> loadedPages = new();
    private List<object> items = new();

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    /// <summary>Forgets the pages loaded on demand; the current page stays shown.</summary>
    public void ResetCache()
    {
        loadedPages.Clear();
    }

    public IEnumerator GetEnumerator() => items.GetEnumerator();

    internal bool TryGetLoadedPage(int startIndex, out List<object> page) => loadedPages.TryGetValue(startIndex, out page);

    internal void AddLoadedPage(int startIndex, List<object> page) => loadedPages[startIndex] = page;

    internal void Show(IEnumerable<object> page)
    {
        items = page.ToList();
        CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
