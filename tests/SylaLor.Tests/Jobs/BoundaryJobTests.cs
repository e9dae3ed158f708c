/*
 * Checks the landmark layer screen opened from the Home menu: its lists and select-all switches,
 * the accent-free search, how each row's switches depend on one another, and what saving writes to
 * the store for the signed-in user. The test changes rows through both the rendered check boxes
 * and the view model, so both paths must agree. The finally block removes the admin's saved rows
 * so later tests in the shared "App" collection start without them.
 */
using PelleNix.Core.Widgets;
using SylaLor.Core.Features;
using SylaLor.Server;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Showing and hiding the landmark groups and categories on the map.
/// </summary>
[Collection("App")]
public class BoundaryJobTests(AppFixture app)
{
    [UiFact]
    public void LandmarkLayersOpenFromTheHomeMenuAndSaveTheUsersChoices()
    {
        // Looked up before the try so the finally block can remove this user's saved rows even
        // when an assertion fails.
        var admin = app.Store.Users.Single(u => u.UserName == "admin");
        try
        {
            var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
            AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
            home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "BoundaryPage"));
            var page = app.WaitForPage<BoundaryPage>();
            var layers = page.ViewModel;
            // The lists load asynchronously, so the test waits until both are filled and both
            // select-all switches have come on before asserting anything.
            AppFixture.WaitFor(() => layers.ListLandmarkGroup?.Count > 0 && layers.ListLandmarkCategory?.Count > 0 && layers.IsCheckedAllLandmark && layers.IsCheckedAllPointName, "the groups and categories with their select-all switches");
            Assert.Equal(new[] { "Kho bãi", "Khách hàng" }, layers.ListLandmarkGroup.Select(g => g.Name));
            Assert.Equal(new[] { "Trạm thu phí", "Cây xăng", "Bến xe" }, layers.ListLandmarkCategory.Select(g => g.Name));
            // Only the landmark and point-name select-alls start on; the boundary and category
            // select-alls start off.
            Assert.False(layers.IsCheckedAllBoundary);
            Assert.False(layers.IsCheckedAllLandmarkCategory);

            // "khach" has no accents or capitals yet still matches one group, so the search
            // ignores both; no category matches it.
            layers.SearchListLandmarkCommand.Execute(new TextChangedEventArgs("", "khach"));
            AppFixture.WaitFor(() => layers.ListLandmarkGroup.Count == 1 && layers.ListLandmarkCategory.Count == 0, "the search");
            // Clearing the text restores the full lists of two groups and three categories.
            layers.SearchListLandmarkCommand.Execute(new TextChangedEventArgs("khach", ""));
            AppFixture.WaitFor(() => layers.ListLandmarkGroup.Count == 2 && layers.ListLandmarkCategory.Count == 3, "the lists again");

            List<CheckBoxView> Switches() => AppFixture.Descendants(page.PageContent).OfType<CheckBoxView>().ToList();
            // Five rows (two groups plus three categories) with three switches each is 15, plus
            // six more switches, which gives 21.
            AppFixture.WaitFor(() => Switches().Count == 6 + 5 * 3, "a row of three switches for each");
            // Unchecking the rendered box must reach the bound row, which the next assertion reads
            // back from the view model.
            Switches().Single(c => c.Text == "Kho bãi").IsChecked = false;
            Assert.False(layers.ListLandmarkGroup[0].IsVisible);
            layers.ListLandmarkGroup[1].IsDisplayBound = true;
            // Hiding a group also turns off its name switch.
            Assert.False(layers.ListLandmarkGroup[0].IsDisplayName);
            // One hidden group is enough to clear the landmark select-all.
            Assert.False(layers.IsCheckedAllLandmark);
            // The two category select-alls switch every category on and named, but leave its bound
            // switch off.
            layers.IsCheckedAllLandmarkCategory = true;
            layers.IsCheckedAllPointNameCategory = true;
            Assert.All(layers.ListLandmarkCategory, c => Assert.True(c.IsVisible && c.IsDisplayName && !c.IsDisplayBound));

            layers.UpdateLandmarkGroupCommand.Execute(null);
            // Saving returns to the main page, and the test waits for that before reading the
            // store.
            AppFixture.WaitFor(() => app.Shown is MainPage, "the layers saved");
            // Each saved row is keyed by user and id, and its three flags match the visible, name
            // and bound switches set above.
            Assert.Equal(new LandmarkGroupView(false, false, false), app.Store.LandmarkGroupViews[(admin.Id, 1)]);
            Assert.Equal(new LandmarkGroupView(true, true, true), app.Store.LandmarkGroupViews[(admin.Id, 2)]);
            Assert.All(new[] { 51, 52, 53 }, id => Assert.Equal(new LandmarkGroupView(true, true, false), app.Store.LandmarkGroupViews[(admin.Id, id)]));
        }
        finally
        {
            foreach (var key in app.Store.LandmarkGroupViews.Keys.Where(k => k.User == admin.Id).ToList()) app.Store.LandmarkGroupViews.Remove(key);
        }
    }
}
