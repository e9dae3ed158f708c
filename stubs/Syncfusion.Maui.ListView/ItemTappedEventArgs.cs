// Stand-in for Syncfusion.Maui.ListView's ItemTappedEventArgs (the real library is not available here).
namespace Syncfusion.Maui.ListView;

public class ItemTappedEventArgs : EventArgs
{
    public ItemTappedEventArgs(object dataItem)
    {
        DataItem = dataItem;
    }

    /// <summary>
    /// The tapped item of the list's ItemsSource.
    /// </summary>
    public object DataItem { get; }
}
