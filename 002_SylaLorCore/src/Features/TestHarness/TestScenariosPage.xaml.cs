/*
 * Lists the saved test scenarios as rows in a data grid. Selecting a row marks it and may hand
 * that scenario to the rest of the app. On appearing, the view model loads the rows and the list
 * is written back through the repository. The grid is then bound and the loading overlay is
 * removed. Changing the current cell looks up the scenario by its label and marks its row with a
 * trailing asterisk. Unless the scenario is the initial state, the page sends ScenarioSelectedMsg
 * with it and closes itself.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PelleNix.Core.Widgets;
using SylaLor.Core.Features.TestHarness.States;
using SylaLor.Service.Models;
using Syncfusion.Maui.DataGrid;

namespace SylaLor.Core.Features.TestHarness;


public partial class TestScenariosPage : ContentPage
{
    TestScenariosViewModel model = new TestScenariosViewModel();
    TestScenarioRepository repository;

    bool loadingData = false;

    public TestScenariosPage()
	{	
		InitializeComponent();

        repository = new TestScenarioRepository();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        // Stops a second appearance from starting another load while the first is still awaited.
        if (loadingData)
            return;
        loadingData = true;

        await model.LoadPageData();
        loadingData = false;

        // Writes the list back after reading it. This write is skipped when the read failed.
        repository.SaveTestScenarios(repository.GetScenarios());

        BindingContext = model;

        if ((MainGrid != null) && (BookingGrid != null))
        {
            // Assigned after loading, because LoadPageData replaces the BookingsForeground
            // collection.
            BookingGrid.ItemsSource = model.BookingsForeground;

            Task.Run(async () =>
            {
                Microsoft.Maui.Controls.Device.InvokeOnMainThreadAsync(() =>
                {
                    MainGrid.Remove(LoadingGrid);
                });
            });
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    /// <summary>
    /// Exceptions are caught and dropped, so a failed lookup leaves the page open without any
    /// message.
    /// </summary>
    private async void dataGrid_CurrentCellChanged(object sender, Syncfusion.Maui.DataGrid.DataGridCurrentCellChangedEventArgs e)
    {
        try
        {
            if (e.NewRowColumnIndex != null)
            {
                var m = BookingGrid.View.Records[e.NewRowColumnIndex.RowIndex].Data as Service.Models.BookingDto;

                if ((m != null) && (m.StationRoute != null))
                {
                    var scenarios = repository.GetScenarios();
                    // Matches on the row's StationNo, which LoadPageData filled from the
                    // scenario's Description.
                    var sc = scenarios.Where(mr => mr.Description == m.StationRoute.StationNo).FirstOrDefault();

                    DbgToast($"New row={e.NewRowColumnIndex.RowIndex}, {sc.StateToPrepare.GetType().Name}");

                    repository.SaveTestScenarios(scenarios);
                    UpdateGridPageData(((TestScenariosViewModel)BindingContext).BookingsForeground, sc);

                    if (!(sc.StateToPrepare is States.InitialState))
                    {
                        MessageHandler.SendMessage(this, Utilities.Messages.ScenarioSelectedMsg, sc);
                        await Navigation.PopAsync();
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
        }
    }

    /// <summary>
    /// Replaces the first row whose Id equals the scenario timestamp's long-time string with a copy
    /// marked by a suffix. For example, "Initial" becomes "Initial *".
    /// </summary>
    private void UpdateGridPageData(ObservableCollection<BookingDto> lst, TestScenarioState sc)
    {
        for (int i = 0; i < lst.Count; ++i)
        {
            // The Id is culture-dependent time text with no date, so scenarios saved in the same
            // second share an Id. The break below means only the first such row is marked.
            if (((string)lst[i].Id) == sc.Timestamp.ToLongTimeString())
            {
                lst[i] = new Service.Models.BookingDto
                {
                    Id = sc.Timestamp.ToLongTimeString(),
                    StationRoute = new Service.Models.StationDto
                    {
                        StationNo = $"{sc.Description} *",
                    },
                };
                break;
            }
        }

        // The current cell is read before rebinding, so the same cell can be selected again
        // afterwards.
        int currIdx = BookingGrid.CurrentColumn.ColumnIndex;
        int currRowIdx = BookingGrid.CurrentCell.RowIndex;
        Microsoft.Maui.Controls.Device.InvokeOnMainThreadAsync(() =>
        {
            BookingGrid.ItemsSource = lst;
            BookingGrid.CurrentCell = new DataGridCurrentCell(currRowIdx, currIdx);
        });
    }
}
