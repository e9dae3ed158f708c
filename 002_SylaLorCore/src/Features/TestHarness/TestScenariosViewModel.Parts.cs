using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features.TestHarness;

public partial class TestScenariosViewModel
{
    /// <summary>
    /// The scenarios' rows the page's grid shows.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Service.Models.BookingDto> bookingsForeground;
}
