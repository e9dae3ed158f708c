using System.Collections;

namespace SylaLor.Core.Features;

/// <summary>
/// What the report's view hands its view model when it is built.
/// </summary>
public partial class ActivityDetailsViewModel
{
    /// <summary>
    /// The report's rows, as the view's pager takes them.
    /// </summary>
    public IEnumerable DataSources => ListDatas;

    /// <summary>
    /// Shows an action sheet on the page (title, cancel, destructive, buttons) and gives the button
    /// chosen; the view sets it.
    /// </summary>
    public Func<string, string, string, string[], Task<string>> OnRequestDisplayActionSheet { get; set; }
}
