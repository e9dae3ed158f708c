/*
 * Describes one summary column: a display name, a key for showing or hiding it, and an observable
 * summed value and row visibility.
 */
using PelleNix.Entities.Models;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features;

public partial class SummaryColumn : BaseModel
{
    public string DisplayName { get; set; }

    [ObservableProperty]
    private object _sumValue;

    public string ShowHideColumnKey { get; set; }

    [ObservableProperty]
    private bool _isRowVisible;
}
