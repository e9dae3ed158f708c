using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IExpenseService: the vehicles' expenses (add or change, search by vehicle and date, delete) and
/// their categories. The category route also answers IDirectionService.GetListExpensesType.
/// </summary>
public static class ExpenseRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // Id empty adds an expense. The vehicle and category must exist, the cost may not be
        // negative, landmark -1 (another address) needs the address text, and a landmark must be
        // the company's or a public one. A new photo comes as base64; on a change it replaces the
        // kept one only with IsChangePhoto.
        app.MapPost("/api/v1/expenses/insert", (ImportExpenseRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicle = store.AskedVehicle(user, request.FK_VehicleID);
            var expense = request.Id == Guid.Empty ? new ExpenseData { Id = Guid.NewGuid(), UserId = user.Id } : store.Expenses.FirstOrDefault(e => e.Id == request.Id);
            var landmark = request.FK_LandmarkID is > 0 ? store.Landmarks.FirstOrDefault(l => l.Id == request.FK_LandmarkID && (l.CompanyId == 0 || l.CompanyId == request.FK_CompanyID)) : null;
            if (vehicle is null || vehicle.CompanyId != request.FK_CompanyID || expense is null || expense.CompanyId != 0 && expense.CompanyId != vehicle.CompanyId
                || store.ExpenseCategories.All(c => c.Id != request.FK_ExpenseCategoryID) || request.ExpenseCost < 0
                || request.FK_LandmarkID == -1 && string.IsNullOrWhiteSpace(request.OtherAddress) || request.FK_LandmarkID is > 0 && landmark is null)
            {
                return Api.Ok(false);
            }
            var changePhoto = request.Id == Guid.Empty || request.IsChangePhoto;
            var photo = changePhoto ? store.KeepPhoto(request.Photo) : expense.Photo;
            if (changePhoto && !string.IsNullOrEmpty(request.Photo) && photo is null) return Api.Ok(false);
            (expense.CompanyId, expense.VehicleId, expense.CategoryId, expense.Date, expense.Cost, expense.Note, expense.Photo) =
                (vehicle.CompanyId, vehicle.Id, request.FK_ExpenseCategoryID, request.ExpenseDate, request.ExpenseCost, request.Note, photo);
            (expense.LandmarkId, expense.OtherAddress) = (landmark?.Id, landmark is null ? request.OtherAddress : null);
            if (request.Id == Guid.Empty) store.Expenses.Add(expense);
            return Api.Ok(true);
        });

        // Fee: the company's average spend on the category, for trip cost estimates.
        app.MapGet("/api/v1/expenses/getlistexpensescategorybycompany", (int companyID, int languageID, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<ExpenseTypeResponse>());
            return Api.Ok(store.ExpenseCategories.Select(c => new ExpenseTypeResponse
            {
                ID = c.Id, Name = Store.NameIn(languageID, c.NameVi, c.NameEn), HasLandmark = c.HasLandmark, HasPhoto = c.HasPhoto,
                Fee = (double)Math.Round(store.Expenses.Where(e => e.CompanyId == companyID && e.CategoryId == c.Id).Select(e => e.Cost).DefaultIfEmpty().Average() / 1000) * 1000,
            }).ToList());
        });

        // One row per vehicle and day with that day's expenses; no vehicles named means all the
        // company's, and no category all categories. Pages count rows.
        app.MapPost("/api/v1/expenses/searchexpenses", (ExpenseRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (!AlertRoutes.Sees(user, request.FK_CompanyID)) return Api.Fail(403, new List<ExpenseResponse>());
            var vehicles = request.VehicleIDs ?? [];
            var rows = store.Expenses.Where(e => e.CompanyId == request.FK_CompanyID && e.Date >= request.FromDate && e.Date <= request.ToDate
                    && (vehicles.Count == 0 || vehicles.Contains(e.VehicleId)) && (request.FK_ExpenseCategoryID is null || request.FK_ExpenseCategoryID == Guid.Empty || e.CategoryId == request.FK_ExpenseCategoryID))
                .GroupBy(e => (e.VehicleId, e.Date.Date)).OrderByDescending(g => g.Key.Date).ThenBy(g => store.Vehicles.First(v => v.Id == g.Key.VehicleId).PrivateCode);
            return Api.Ok(Api.Page(rows, request.PageIndex, request.PageSize).Select(g =>
            {
                var vehicle = store.Vehicles.First(v => v.Id == g.Key.VehicleId);
                return new ExpenseResponse
                {
                    FK_VehicleID = vehicle.Id, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, ExpenseDate = g.Key.Date, TotalCost = g.Sum(e => e.Cost),
                    ListExpense = g.OrderBy(e => e.Date).Select(e => new ExpenseDetailResponse
                    {
                        ID = e.Id, FK_VehicleID = e.VehicleId, FK_ExpenseCategoryID = e.CategoryId, ExpenseCategoryName = store.ExpenseCategories.First(c => c.Id == e.CategoryId).NameVi,
                        ExpenseDate = e.Date, ExpenseCost = e.Cost, FK_LandmarkID = e.LandmarkId, LandmarkName = store.Landmarks.FirstOrDefault(l => l.Id == e.LandmarkId)?.Name,
                        OtherAddress = e.OtherAddress, Note = e.Note, Photo = Store.PhotoUrl(context.Request, e.Photo),
                    }).ToList(),
                };
            }).ToList());
        });

        // All or nothing: every id must be an expense of the company.
        app.MapPost("/api/v1/expenses/deletemultiple", (DeleteExpenseRequest request, HttpContext context) =>
        {
            var expenses = (request.IDs ?? []).Select(id => store.Expenses.FirstOrDefault(e => e.Id == id && e.CompanyId == request.FK_CompanyID)).ToList();
            if (expenses.Count == 0 || expenses.Contains(null) || !AlertRoutes.Sees(Api.User(context, store), request.FK_CompanyID)) return Api.Ok(false);
            store.Expenses.RemoveAll(expenses.Contains);
            return Api.Ok(true);
        });
    }
}
