// Stand-in for Syncfusion.Maui.DataSource's GroupDescriptor (the real library is not available here).
namespace Syncfusion.Maui.DataSource;

public class GroupDescriptor
{
    /// <summary>
    /// The item property whose value is the group key.
    /// </summary>
    public string PropertyName { get; set; }
}
