/*
 * Builds the grid rows for the scenario page from the saved scenarios, sorted by timestamp. The
 * row Id is the scenario's long-time string and the StationNo is its description. The page matches
 * rows back to scenarios by those two values.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SylaLor.Core.Features.TestHarness.States;

namespace SylaLor.Core.Features.TestHarness;

public partial class TestScenariosViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    private TestScenarioRepository repository;
    public TestScenariosViewModel()
    {
        repository = new TestScenarioRepository();

        BookingsForeground = new ObservableCollection<Service.Models.BookingDto>();
    }


    public async Task LoadPageData()
    {
        await Task.Run(async () =>
        {

            // A new collection is created on each load. Callers must read BookingsForeground again
            // after awaiting, because an older reference will not show the new rows.
            BookingsForeground = new ObservableCollection<Service.Models.BookingDto>
            {
            };

            repository.GetScenarios().OrderBy(m => m.Timestamp).ToList().ForEach(m => BookingsForeground.Add(new Service.Models.BookingDto
            {
                Id = m.Timestamp.ToLongTimeString(),
                StationRoute = new Service.Models.StationDto
                {
                    StationNo = m.Description,
                },
            }));
        });
    }


}
