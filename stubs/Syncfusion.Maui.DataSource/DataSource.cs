// Stand-in for Syncfusion.Maui.DataSource's DataSource (the real library is not available here).
using System.Collections.ObjectModel;

namespace Syncfusion.Maui.DataSource;

/// <summary>
/// How a list groups its items: by the value of each descriptor's property.
/// </summary>
public class DataSource
{
    public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = [];
}
