// Stand-in for Syncfusion.Maui.DataGrid (the real library is not available here): the data pager.
using System.Collections;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid.DataPager;

/// <summary>
/// Splits items into pages and shows the current page in PagedSource, with previous/next and
/// page-number buttons. With UseOnDemandPaging the pages come from OnDemandLoading handlers through
/// LoadDynamicItems, and PageCount is set by the caller; otherwise pages are slices of Source.
/// </summary>
public class SfDataPager : ContentView
{
    public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(IEnumerable), typeof(SfDataPager), null, propertyChanged: OnSourceChanged);

    public static readonly BindableProperty PageCountProperty = BindableProperty.Create(nameof(PageCount), typeof(int), typeof(SfDataPager), 0, propertyChanged: OnPageCountChanged);

    public static readonly BindableProperty PageSizeProperty = BindableProperty.Create(nameof(PageSize), typeof(int), typeof(SfDataPager), 10, propertyChanged: OnSourceChanged);

    private const int MaxNumericButtons = 5;
    private readonly HorizontalStackLayout buttons = new() { HorizontalOptions = LayoutOptions.Center, Spacing = 4 };
    private int currentPageIndex = -1;

    public SfDataPager()
    {
        Content = buttons;
    }

    public event EventHandler<OnDemandLoadingEventArgs> OnDemandLoading;

    public IEnumerable Source
    {
        get => (IEnumerable)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    /// <summary>The items to page; the same as Source.</summary>
    public IEnumerable PageDataSource
    {
        get => Source;
        set => Source = value;
    }

    public int PageCount
    {
        get => (int)GetValue(PageCountProperty);
        set => SetValue(PageCountProperty, value);
    }

    public int PageSize
    {
        get => (int)GetValue(PageSizeProperty);
        set => SetValue(PageSizeProperty, value);
    }

    public bool UseOnDemandPaging { get; set; }

    /// <summary>
    /// Stored but never read in this stub, so the button row always shows at most MaxNumericButtons
    /// page numbers around the current page; in Syncfusion's pager this mode decides how the
    /// numeric buttons are generated.
    /// </summary>
    public DataPagerNumericButtonsGenerateMode NumericButtonsGenerateMode { get; set; }

    /// <summary>The items of the current page.</summary>
    public PagedCollectionView PagedSource { get; } = new();

    /// <summary>Shows the given page (0-based), asking OnDemandLoading for it when paging on demand.</summary>
    public void MoveToPage(int pageIndex)
    {
        if (pageIndex < 0 || pageIndex >= PageCount)
        {
            return;
        }
        currentPageIndex = pageIndex;
        int startIndex = pageIndex * PageSize;
        if (!UseOnDemandPaging)
        {
            PagedSource.Show(Source?.Cast<object>().Skip(startIndex).Take(PageSize) ?? Enumerable.Empty<object>());
        }
        else if (PagedSource.TryGetLoadedPage(startIndex, out var page))
        {
            PagedSource.Show(page);
        }
        else
        {
            OnDemandLoading?.Invoke(this, new OnDemandLoadingEventArgs(startIndex, PageSize));
        }
        UpdateButtons();
    }

    /// <summary>Hands over the items of the page that starts at startIndex.</summary>
    public void LoadDynamicItems(int startIndex, IEnumerable items)
    {
        var page = items?.Cast<object>().ToList() ?? new List<object>();
        PagedSource.AddLoadedPage(startIndex, page);
        if (startIndex == currentPageIndex * PageSize)
        {
            PagedSource.Show(page);
        }
    }

    private void Restart()
    {
        PagedSource.ResetCache();
        currentPageIndex = -1;
        if (PageCount > 0)
        {
            MoveToPage(0);
        }
        else
        {
            PagedSource.Show(Enumerable.Empty<object>());
            UpdateButtons();
        }
    }

    private void UpdateButtons()
    {
        buttons.Children.Clear();
        if (PageCount <= 0)
        {
            return;
        }
        int first = Math.Max(0, Math.Min(currentPageIndex - MaxNumericButtons / 2, PageCount - MaxNumericButtons));
        int last = Math.Min(PageCount - 1, first + MaxNumericButtons - 1);
        buttons.Children.Add(CreateButton("<", currentPageIndex - 1, currentPageIndex > 0));
        for (int i = first; i <= last; i++)
        {
            buttons.Children.Add(CreateButton((i + 1).ToString(), i, i != currentPageIndex));
        }
        buttons.Children.Add(CreateButton(">", currentPageIndex + 1, currentPageIndex < PageCount - 1));
    }

    private Button CreateButton(string text, int pageIndex, bool enabled)
    {
        var button = new Button { Text = text, IsEnabled = enabled };
        button.Clicked += (_, _) => MoveToPage(pageIndex);
        return button;
    }

    private static void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var pager = (SfDataPager)bindable;
        if (pager.UseOnDemandPaging || pager.Source == null)
        {
            return;
        }
        int count = pager.Source?.Cast<object>().Count() ?? 0;
        pager.PageCount = pager.PageSize > 0 ? (count + pager.PageSize - 1) / pager.PageSize : 0;
        pager.Restart();
    }

    private static void OnPageCountChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var pager = (SfDataPager)bindable;
        if (pager.UseOnDemandPaging)
        {
            pager.Restart();
        }
    }
}
