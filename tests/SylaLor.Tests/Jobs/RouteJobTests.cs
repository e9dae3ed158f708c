using Mopups.Services;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Core.Widgets;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// J14-J16, J65: replaying a vehicle's route, directions by points and by a vehicle's route, and
/// the delivery photos, against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class RouteJobTests(AppFixture app)
{
    [Fact]
    public void DeliveryPhotosAreListedSearchedAddedChangedAndDeleted()
    {
        var list = Open<ListDeliveryPhotoPage>("ListDeliveryPhotoPage").ViewModel;
        var deliveries = app.Store.Deliveries.Where(d => d.CompanyId == 1).ToList();
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count && deliveries.Count > 1, "the company's deliveries");
        var note = deliveries[0].Note;
        list.SearchDeliveryPhotoCommand.Execute(new TextChangedEventArgs("", note));
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count(d => d.Note == note), "the deliveries searched");
        list.SearchDeliveryPhotoCommand.Execute(new TextChangedEventArgs(note, ""));
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count, "every delivery again");

        list.AddDeliveryPhotoCommand.Execute(null);
        var page = app.WaitForPage<ModifyDeliveryPhotoPage>();
        var add = page.ViewModel;
        add.SaveDeliveryPhotoCommand.Execute(null);
        Assert.Equal(string.Format(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SELECT_PHOTO"], 1, 5), AppFixture.Message);

        var album = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "Pictures")).FullName;
        File.WriteAllBytes(Path.Combine(album, $"delivery-{Guid.NewGuid():N}.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGPYCwAAvwC+p6qWKwAAAABJRU5ErkJggg=="));
        add.SelectImageCommand.Execute(null);
        AppFixture.WaitFor(() => add.ListPhotoPath.Count == 1, "the photo picked");

        page.PageContent.GetVisualTreeDescendants().OfType<VehicleCombobox>().Single().TappedCommand.Execute(null);
        var lookup = app.WaitForPage<VehicleLookUpPage>().ViewModel;
        var car = app.Store.Vehicles.First(v => v.CompanyId == 1);
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(lookup.ListVehicle.Single(v => v.VehicleId == car.Id)));
        app.WaitForPage<ModifyDeliveryPhotoPage>();
        Assert.Equal(car.PrivateCode, add.SelectedVehicle.PrivateCode);

        add.SelectDeliveryOnCompanyPointCommand.Execute(null);
        var points = app.WaitForPage<SelectDeliveryOnCompanyPointPage>().ViewModel;
        var landmarks = app.Store.Landmarks.Where(l => l.CompanyId == 1 && l.Polygon.Count == 0).ToList();
        AppFixture.WaitFor(() => points.ListDeliveryOnCompanyPoint.Count == landmarks.Count && landmarks.Count > 1, "the company's points");
        var point = points.ListDeliveryOnCompanyPoint[1];
        points.SelectDeliveryOnCompanyPointCommand.Execute(new ItemTappedEventArgs(point));
        app.WaitForPage<ModifyDeliveryPhotoPage>();
        AppFixture.WaitFor(() => !string.IsNullOrEmpty(add.SelectedLocation.Address), "the point's address");
        Assert.Equal(point.PK_LandmarkID, add.SelectedLocation.PK_LandmarkID);
        add.Note = "Giao 5 kiện hàng tại kho";
        add.SaveDeliveryPhotoCommand.Execute(null);

        list = app.WaitForPage<ListDeliveryPhotoPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Any(d => d.Note == "Giao 5 kiện hàng tại kho"), "the new delivery in the list");
        var added = list.ListDeliveryPhoto.Single(d => d.Note == "Giao 5 kiện hàng tại kho");
        Assert.Equal(car.Id, added.FK_VehicleID);
        Assert.Single(added.ListImageUrl);

        list.EditDeliveryPhotoCommand.Execute(added);
        var edit = app.WaitForPage<ModifyDeliveryPhotoPage>().ViewModel;
        Assert.Equal(car.PrivateCode, edit.SelectedVehicle.PrivateCode);
        edit.Note = "Giao 6 kiện hàng tại kho";
        edit.SaveDeliveryPhotoCommand.Execute(null);
        list = app.WaitForPage<ListDeliveryPhotoPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Any(d => d.PK_DeliveryHistoryID == added.PK_DeliveryHistoryID && d.Note == "Giao 6 kiện hàng tại kho"), "the changed note");

        list.DeleteDeliveryPhotoCommand.Execute(list.ListDeliveryPhoto.Single(d => d.PK_DeliveryHistoryID == added.PK_DeliveryHistoryID));
        Accept();
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count, "the list without the deleted delivery");
        Assert.DoesNotContain(app.Store.Deliveries, d => d.Id == added.PK_DeliveryHistoryID);
    }

    private T Open<T>(string menuKey) where T : Page
    {
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// Answers the confirmation dialog shown with its accept button.
    /// </summary>
    private static void Accept()
    {
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ConfirmPage, "the confirmation dialog");
        ((ConfirmPageViewModel)MopupService.Instance.PopupStack.Last().BindingContext).AgreeCommand.Execute(null);
    }
}
