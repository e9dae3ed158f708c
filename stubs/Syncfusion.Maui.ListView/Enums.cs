// Stand-in for Syncfusion.Maui.ListView's enums (the real library is not available here).
namespace Syncfusion.Maui.ListView;

/// <summary>
/// How an item's height is found: <see cref="None"/> uses <see cref="SfListView.ItemSize"/>,
/// the others measure the item's content.
/// </summary>
public enum AutoFitMode
{
    None,
    Height,
    DynamicHeight,
}

/// <summary>
/// When <see cref="SfListView.LoadMoreCommand"/> runs: <see cref="Manual"/> on a tap of the
/// load-more view after the last item, <see cref="Auto"/> when the list is scrolled to its end.
/// </summary>
public enum LoadMoreOption
{
    None,
    Manual,
    Auto,
}
