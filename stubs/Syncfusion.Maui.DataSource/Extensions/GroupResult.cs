// Stand-in for Syncfusion.Maui.DataSource's GroupResult (the real library is not available here).
using System.Collections;

namespace Syncfusion.Maui.DataSource.Extensions;

/// <summary>
/// One group of a grouped list: the binding context of its group header.
/// </summary>
public class GroupResult
{
    public GroupResult(object key, IList items)
    {
        Key = key;
        Items = items;
    }

    public object Key { get; }

    public IList Items { get; }

    public int Count => Items.Count;
}
