/*
 * Tests the multiple-choice list in two ways. ComboboxTests drives its view model directly, with
 * no app running. ComboboxViewTests opens the box widget inside the running app of the App
 * collection, so its test runs one at a time with the app's other tests and starts by closing
 * whatever the app had open.
 */
using System.Reflection;
using Mopups.Services;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Widgets;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Framework;

public class ComboboxTests
{
    [Fact]
    public void UntickingOneAfterSelectAllKeepsTheOthersAndListsSelectedFirst()
    {
        // Listed out of key order (B, A, C), so the final assertion can tell the list's own
        // ordering from the input order.
        var items = new List<ComboboxModel>
        {
            new() { Key = 2, Value = "B" },
            new() { Key = 1, Value = "A" },
            new() { Key = 3, Value = "C" },
        };
        var viewModel = new ComboboxMultiViewModel(items);

        // Ticks every item first, so the later tap starts from the select-all state.
        viewModel.CheckAllValueCommand.Execute(null);
        Assert.All(items, item => Assert.True(item.IsSelected));

        // Tapping B, which is ticked, unticks it.
        viewModel.CheckValueCommand.Execute(new ItemTappedEventArgs(items[0]));

        Assert.False(viewModel.IsSelectedAllValue);
        Assert.False(items[0].IsSelected);
        Assert.True(items[1].IsSelected && items[2].IsSelected);
        // A and C are still ticked and come before the unticked B, giving keys 1, 3, 2.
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
        // Setting DataSearch to A alone makes the list look as it does after a search that shows
        // only A.
        var viewModel = new ComboboxMultiViewModel(items) { DataSearch = [items[0]] };

        viewModel.CheckValueCommand.Execute(new ItemTappedEventArgs(items[0]));

        // Every shown item is ticked, but B is hidden and unticked, so select-all must stay off.
        Assert.False(viewModel.IsSelectedAllValue);
        Assert.False(items[1].IsSelected);
    }
}

[Collection("App")]
public class ComboboxViewTests(AppFixture app)
{
    [UiFact]
    public void AListClosedUnchosenLeavesItsBoxOutOfAnotherBoxsChoice()
    {
        app.CloseAll();
        // Two separate boxes, built in code and not placed on any page, each with one item.
        var groups = new ComboboxView { Type = ComboboxType.Multiple, ItemsSource = [new() { Key = 1, Value = "Nhóm 1" }] };
        var drivers = new ComboboxView { Type = ComboboxType.Multiple, ItemsSource = [new() { Key = 7, Value = "Tài xế 7" }] };
        // Opens the groups list and closes it with no choice made.
        Tap(groups);
        AppFixture.Await(MopupService.Instance.PopAsync(false));
        // The next tap comes once the app has done the work the close left.
        app.Settle();

        // Opens the drivers list, ticks its only item and confirms the choice.
        var choice = Tap(drivers);
        choice.CheckValueCommand.Execute(new ItemTappedEventArgs(choice.DataSearch[0]));
        choice.SelectValueCommand.Execute(null);
        AppFixture.WaitFor(() => drivers.ListSelectedItem?.Count == 1, "the chosen driver");
        // The drivers choice must not spill into the box whose list was closed earlier: its
        // selection stays null.
        Assert.Null(groups.ListSelectedItem);
    }

    /// <summary>
    /// Taps the box, as a user does, and hands back the list it opens.
    /// </summary>
    private static ComboboxMultiViewModel Tap(ComboboxView box)
    {
        // PushPoup is non-public. It is called with the box as the sender and null event data, as
        // the box's own tap would call it.
        typeof(ComboboxView).GetMethod("PushPoup", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(box, [box, null]);
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ComboboxMultiPage, "the box's list");
        // [^1] is the top of the popup stack, the list the tap just opened.
        return (ComboboxMultiViewModel)MopupService.Instance.PopupStack[^1].BindingContext;
    }
}
