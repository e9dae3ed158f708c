using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

/// <summary>
/// The report filter sheet's view model. Reset and Apply first tell the report's filter view
/// (OnCommandEvent: false resets, true applies its inputs), which writes into FilterParameter,
/// then close the sheet handing FilterParameter back to the report.
/// </summary>
public partial class BottomSheetFilterViewModel : ObservableObject
{
    public List<ReportFilterParameter> FilterParameter { get; private set; } = [];

    public event EventHandler<bool> OnCommandEvent;

    public void Initialize(List<ReportFilterParameter> parameters)
    {
        FilterParameter = parameters ?? [];
    }

    [RelayCommand]
    private async Task ResetFilter()
    {
        OnCommandEvent?.Invoke(this, false);
        await Drawer.Close(FilterParameter);
    }

    [RelayCommand]
    private async Task AcceptFilter()
    {
        OnCommandEvent?.Invoke(this, true);
        await Drawer.Close(FilterParameter);
    }
}
