/*
 * Checks the multi-select combobox view model: ticking and unticking items, how the select-all
 * flag follows the whole list, and the order the search list shows.
 */
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Framework;

public class ComboboxTests
{
    [Fact]
    public void UntickingOneAfterSelectAllKeepsTheOthersAndListsSelectedFirst()
    {
        var items = new List<ComboboxModel>
        {
            new() { Key = 2, Value = "B" },
            new() { Key = 1, Value = "A" },
            new() { Key = 3, Value = "C" },
        };
        // The keys go in as 2, 1, 3 so the expected order below shows a reordering and not the
        // input order.
        var viewModel = new ComboboxMultiViewModel(items);

        viewModel.CheckAllValueCommand.Execute(null);
        Assert.All(items, item => Assert.True(item.IsSelected));

        viewModel.CheckValueCommand.Execute(new ItemTappedEventArgs(items[0]));

        Assert.False(viewModel.IsSelectedAllValue);
        Assert.False(items[0].IsSelected);
        Assert.True(items[1].IsSelected && items[2].IsSelected);
        // The ticked items A (1) and C (3) keep their input order and come first, and the unticked
        // B (2) follows.
        Assert.Equal(new object[] { 1, 3, 2 }, viewModel.DataSearch.Select(item => item.Key));
    }

    [Fact]
    public void TickingEveryItemASearchShowsLeavesTheHiddenOnesUnticked()
    {
        var items = new List<ComboboxModel>
        {
            new() { Key = 1, Value = "A" },
            new() { Key = 2, Value = "B" },
        };
        // Only A is in the search list, so ticking every item that is shown still leaves B
        // unticked.
        var viewModel = new ComboboxMultiViewModel(items) { DataSearch = [items[0]] };

        viewModel.CheckValueCommand.Execute(new ItemTappedEventArgs(items[0]));

        Assert.False(viewModel.IsSelectedAllValue);
        Assert.False(items[1].IsSelected);
    }
}
