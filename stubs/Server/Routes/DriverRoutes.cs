/*
 * Serves the driver routes from the shared Store. Each route finds the caller with Api.User and
 * checks the company with AlertRoutes.Sees. It then reads or changes store.Drivers, the extra
 * fields that DetailOf gives for each driver, and the DriverId that links a vehicle to its driver.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IDriverService: the company's drivers (list, add or change, delete) and the user accounts and
/// RFID cards a driver can be linked to.
/// </summary>
public static class DriverRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v2/hrmemployees/getlistdriverbycompanyid", (int fk_CompanyID, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), fk_CompanyID)) return Api.Fail(403, new List<DriverInfoResponse>());
            return Api.Ok(store.Drivers.Where(d => d.CompanyId == fk_CompanyID).OrderBy(d => d.Name).Select(d => ToResponse(store, d, context.Request)).ToList());
        });

        // Id 0 adds a driver. Name, employee code and licence are needed; the code and the licence
        // must be unique in the company, and the vehicle, user and card must be the company's
        // (the card not held by another driver). The answer's id is 0 when refused.
        app.MapPost("/api/v2/hrmemployees/insertorupdatehrmemployees", (DriverModifyRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var refused = Api.Fail(400, new ModifyDriverResponse());
            var company = request.FK_CompanyID;
            var driver = request.Id == 0 ? null : store.Drivers.FirstOrDefault(d => d.Id == request.Id && d.CompanyId == company);
            var others = store.Drivers.Where(d => d.CompanyId == company && d.Id != request.Id).ToList();
            var vehicle = request.FK_VehicleID is > 0 ? store.AskedVehicle(user, request.FK_VehicleID.Value) : null;
            if (!AlertRoutes.Sees(user, company) || request.Id != 0 && driver is null
                || string.IsNullOrWhiteSpace(request.DisplayName) || string.IsNullOrWhiteSpace(request.EmployeeCode) || string.IsNullOrWhiteSpace(request.DriverLicense)
                || others.Any(d => string.Equals(d.EmployeeCode, request.EmployeeCode.Trim(), StringComparison.OrdinalIgnoreCase) || Store.LicenceKey(d.License) == Store.LicenceKey(request.DriverLicense))
                || request.FK_VehicleID is > 0 && vehicle?.CompanyId != company
                || request.FK_UserID is { } userId && store.Users.All(u => u.Id != userId || u.CompanyId != company)
                || request.FK_RFID is { } cardId && (store.RfidCards.All(c => c.Id != cardId || c.CompanyId != company) || others.Any(d => store.DetailOf(d).RfidId == cardId))
                || request.IssueLicenseDate > request.ExpireLicenseDate)
            {
                return refused;
            }
            // A changed photo comes as base64; an address leaves the photo as it was.
            var photo = store.KeepPhoto(request.DriverImage);
            var photoUrl = request.DriverImage?.StartsWith("http", StringComparison.OrdinalIgnoreCase) == true;
            if (!string.IsNullOrEmpty(request.DriverImage) && photo is null && !photoUrl) return refused;
            if (driver is null)
            {
                driver = new DriverData { Id = store.Drivers.Max(d => d.Id) + 1, CompanyId = company };
                store.Drivers.Add(driver);
            }
            (driver.Name, driver.EmployeeCode, driver.License, driver.Phone) = (request.DisplayName.Trim(), request.EmployeeCode.Trim(), request.DriverLicense.Trim(), request.Mobile);
            var detail = store.DetailOf(driver);
            (detail.Address, detail.Birthday, detail.IdentityNumber, detail.LicenseType, detail.IssueLicenseDate, detail.ExpireLicenseDate) =
                (request.Address, request.Birthday, request.IdentityNumber, request.LicenseType, request.IssueLicenseDate, request.ExpireLicenseDate);
            (detail.EmployeeType, detail.Gender, detail.UserId, detail.RfidId, detail.Photo) = (request.EmployeeType, request.Gender, request.FK_UserID, request.FK_RFID, photo ?? (photoUrl ? detail.Photo : null));
            if (vehicle is not null) vehicle.DriverId = driver.Id;
            return Api.Ok(new ModifyDriverResponse { PK_EmployeeID = driver.Id });
        });

        // A driver whose account signs in to the app is not deleted; the vehicles of a deleted
        // driver are left without one (DriverId 0).
        app.MapPost("/api/v2/hrmemployees/deletehrmemployees", (DriverDeleteRequest request, HttpContext context) =>
        {
            var driver = store.Drivers.FirstOrDefault(d => d.Id == request.Id);
            if (driver is null || !AlertRoutes.Sees(Api.User(context, store), driver.CompanyId) || store.Users.Any(u => u.DriverId == driver.Id)) return Api.Fail(400, new ModifyDriverResponse());
            store.Drivers.Remove(driver);
            store.DriverDetails.Remove(driver.Id);
            foreach (var vehicle in store.Vehicles.Where(v => v.DriverId == driver.Id)) vehicle.DriverId = 0;
            return Api.Ok(new ModifyDriverResponse { PK_EmployeeID = driver.Id });
        });

        app.MapGet("/api/v1/user/getlistuserbycompanyid", (int companyID, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<DriverUserResponse>());
            return Api.Ok(store.Users.Where(u => u.CompanyId == companyID).OrderBy(u => u.UserName)
                .Select(u => new DriverUserResponse { Id = u.Id, UserName = u.UserName, FullName = u.FullName }).ToList());
        });

        // FK_EmployeeID names the driver holding the card; free cards have none.
        app.MapGet("/api/v1/hrmemployees/getlisthrmrfidbycompanyid", (int companyID, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<DriverCardResponse>());
            return Api.Ok(store.RfidCards.Where(c => c.CompanyId == companyID).Select(c => new DriverCardResponse
            {
                Id = c.Id, CardNumber = c.CardNumber, FK_EmployeeID = store.Drivers.FirstOrDefault(d => d.CompanyId == companyID && store.DetailOf(d).RfidId == c.Id)?.Id,
            }).ToList());
        });
    }

    private static DriverInfoResponse ToResponse(Store store, DriverData driver, HttpRequest request)
    {
        var detail = store.DetailOf(driver);
        var vehicle = store.Vehicles.FirstOrDefault(v => v.DriverId == driver.Id);
        return new DriverInfoResponse
        {
            Id = driver.Id, FK_RFID = detail.RfidId, DisplayName = driver.Name, EmployeeCode = driver.EmployeeCode, Mobile = driver.Phone, Address = detail.Address,
            Birthday = detail.Birthday, IdentityNumber = detail.IdentityNumber, DriverLicense = driver.License, LicenseType = detail.LicenseType,
            IssueLicenseDate = detail.IssueLicenseDate, ExpireLicenseDate = detail.ExpireLicenseDate, EmployeeType = detail.EmployeeType, Gender = detail.Gender,
            FK_UserID = detail.UserId, DriverImage = Store.PhotoUrl(request, detail.Photo), FK_VehicleID = vehicle?.Id, VehiclePlate = vehicle?.Plate, PrivateCode = vehicle?.PrivateCode,
        };
    }
}
