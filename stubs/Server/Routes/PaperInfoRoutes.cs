/*
 * Registers the vehicle paper endpoints, and every insert or update of the three paper types goes
 * through Save. Save checks, in this order, the vehicle and its company, the paper number's
 * uniqueness within the company and type, the dates, the renewal order and the insurance kind, and
 * it stops at the first failure with a 400 that carries the reason. Only after all checks pass
 * does it copy the fields, add a new paper and log the change through store.LogPaper. Cab signs
 * always pass a cost of 0 and no insurance data. The company list keeps the paper of each vehicle
 * and type that expires last and sets its alert state by comparing today with the expiry date and
 * with that date less the alert days. For example, an expiry on the 20th with 5 alert days reads
 * as expiring soon from the 15th and as expired from the 20th.
 */
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IPaperInfoService: the vehicles' registration, insurance and cab sign papers (current list with
/// expiry state, change log, last paper of a vehicle) and adding a new paper or changing one.
/// </summary>
public static class PaperInfoRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/papercategory/getpapercategory", () =>
            Api.Ok(Store.PaperCategories.Select(c => new PaperTypeResponse { Id = c.Id, PaperCategoryType = c.Type, PaperName = c.Name }).ToList()));

        app.MapGet("/api/v1/paperinsurancecategory/getpaperinsurancecategory", ([FromQuery] int companyID, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), companyID)) return Api.Fail(403, new List<InsuranceTypeResponse>());
            return Api.Ok(Store.InsuranceCategories.Select(c => new InsuranceTypeResponse { Id = c.Id, CategoryName = c.Name }).ToList());
        });

        app.MapPost("/api/v1/paperinfo/insertpaperinforegistry", (RegistrationRequest data, HttpContext context) =>
            Save(store, context, true, PaperCategoryType.Registration, data.PaperInfo, data.Cost, data.WarrantyCompany, null, null));
        app.MapPut("/api/v1/paperinfo/updatepaperinforegistry", (RegistrationRequest data, HttpContext context) =>
            Save(store, context, false, PaperCategoryType.Registration, data.PaperInfo, data.Cost, data.WarrantyCompany, null, null));
        app.MapPost("/api/v1/paperinfo/insertpaperinfoinsurrance", (InsuranceRequest data, HttpContext context) =>
            Save(store, context, true, PaperCategoryType.Insurance, data.PaperInfo, data.Cost, data.WarrantyCompany, data.Contact, data.FK_InsuranceCategoryID));
        app.MapPut("/api/v1/paperinfo/updatepaperinfoinsurrance", (InsuranceRequest data, HttpContext context) =>
            Save(store, context, false, PaperCategoryType.Insurance, data.PaperInfo, data.Cost, data.WarrantyCompany, data.Contact, data.FK_InsuranceCategoryID));
        app.MapPost("/api/v1/paperinfo/insertpaperinfosign", (CabSignRequest data, HttpContext context) =>
            Save(store, context, true, PaperCategoryType.CabSign, CabSignInfo(data), 0, null, null, null));
        app.MapPut("/api/v1/paperinfo/updatepaperinfosign", (CabSignRequest data, HttpContext context) =>
            Save(store, context, false, PaperCategoryType.CabSign, CabSignInfo(data), 0, null, null, null));

        // The current paper of each vehicle and type (the one expiring last). orderBy: 0 expiry
        // date, 1 plate, 2 type; sortOrder 1 reverses.
        app.MapGet("/api/v1/paperinfo/getpaperinfobycompanyid", ([FromQuery] int fK_CompanyID, [FromQuery] int? orderBy, [FromQuery] int? sortOrder, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), fK_CompanyID)) return Api.Fail(403, new List<PaperResponse>());
            var papers = store.Papers.Where(p => p.CompanyId == fK_CompanyID).GroupBy(p => (p.VehicleId, p.Type)).Select(g => g.MaxBy(p => p.ExpireDate)).Select(p =>
            {
                var vehicle = store.Vehicles.First(v => v.Id == p.VehicleId);
                var category = Store.PaperCategories.First(c => c.Type == p.Type);
                return new PaperResponse
                {
                    Id = p.Id, FK_VehicleID = p.VehicleId, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, FK_PaperCategoryID = category.Id, PaperCategoryType = p.Type,
                    PaperCategoryName = category.Name, PaperNumber = p.PaperNumber, DateOfIssue = p.DateOfIssue, ExpireDate = p.ExpireDate, DayOfAlertBefore = p.DayOfAlertBefore,
                    AlertType = p.ExpireDate.Date <= DateTime.Now.Date ? PaperAlertType.EXPIRED
                        : p.ExpireDate.Date.AddDays(-p.DayOfAlertBefore) <= DateTime.Now.Date ? PaperAlertType.EXPIRING_SOON : PaperAlertType.BEFORE_EXPIRY,
                };
            });
            var ordered = orderBy switch
            {
                1 => papers.OrderBy(p => p.VehiclePlate).ThenBy(p => p.PaperCategoryType),
                2 => papers.OrderBy(p => p.PaperCategoryType).ThenBy(p => p.VehiclePlate),
                _ => papers.OrderBy(p => p.ExpireDate).ThenBy(p => p.VehiclePlate),
            };
            return Api.Ok((sortOrder == 1 ? ordered.Reverse() : ordered).ToList());
        });

        // Every paper added or changed. orderBy: 0 time of the change, 1 plate; newest first
        // unless sortOrder is 1.
        app.MapGet("/api/v1/paperinfo/gethistorypaperinfobycompanyid", ([FromQuery] int fK_CompanyID, [FromQuery] int? pageSize, [FromQuery] int? pageIndex, [FromQuery] int? orderBy, [FromQuery] int? sortOrder, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), fK_CompanyID)) return Api.Fail(403, new List<PaperHistoryResponse>());
            var changes = store.PaperChanges.Where(c => store.Vehicles.First(v => v.Id == c.VehicleId).CompanyId == fK_CompanyID).Select(c =>
            {
                var vehicle = store.Vehicles.First(v => v.Id == c.VehicleId);
                return new PaperHistoryResponse
                {
                    Id = c.Id, FK_PaperInfoID = c.PaperId, FK_VehicleID = c.VehicleId, VehiclePlate = vehicle.Plate, PrivateCode = vehicle.PrivateCode, PaperCategoryType = c.Type,
                    PaperCategoryName = Store.PaperCategories.First(t => t.Type == c.Type).Name, PaperNumber = c.PaperNumber, DateOfIssue = c.DateOfIssue, ExpireDate = c.ExpireDate,
                    ActionName = c.Action, UpdatedDate = c.At, UpdatedByUser = c.UserName,
                };
            });
            var ordered = orderBy == 1 ? changes.OrderBy(c => c.VehiclePlate).ThenByDescending(c => c.UpdatedDate) : changes.OrderByDescending(c => c.UpdatedDate);
            return Api.Ok(Api.Page(sortOrder == 1 ? ordered.Reverse() : ordered, pageIndex ?? 0, pageSize ?? 0));
        });

        app.MapGet("/api/v1/paperinfo/getexpiredatebyvehicle", ([FromQuery] long fK_VehicleID, [FromQuery] int paperCategoryType, [FromQuery] int fK_CompanyID, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), fK_VehicleID);
            if (vehicle is null || vehicle.CompanyId != fK_CompanyID) return Api.Fail<DateTime?>(404);
            return Api.Ok(store.LastPaper(vehicle.Id, paperCategoryType)?.ExpireDate);
        });

        // No paper yet answers no data.
        app.MapGet("/api/v1/paperinfo/getpaperinfobyvehicle", ([FromQuery] long fK_VehicleID, [FromQuery] int paperCategoryType, [FromQuery] int fK_CompanyID, HttpContext context) =>
        {
            var vehicle = store.AskedVehicle(Api.User(context, store), fK_VehicleID);
            if (vehicle is null || vehicle.CompanyId != fK_CompanyID) return Api.Fail<PaperDetailResponse>(404);
            var paper = store.LastPaper(vehicle.Id, paperCategoryType);
            return Api.Ok(paper is null ? null : new PaperDetailResponse
            {
                Id = paper.Id, FK_CompanyID = paper.CompanyId, FK_VehicleID = paper.VehicleId, FK_PaperCategoryID = Store.PaperCategories.First(c => c.Type == paper.Type).Id,
                PaperNumber = paper.PaperNumber, DateOfIssue = paper.DateOfIssue, ExpireDate = paper.ExpireDate, DayOfAlertBefore = paper.DayOfAlertBefore, Description = paper.Description,
                PaperInfoExtend = new PaperInfoExtend { WarrantyCompany = paper.WarrantyCompany, Cost = paper.Cost, Contact = paper.Contact, FK_InsuranceCategoryID = paper.InsuranceCategoryId },
            });
        });
    }

    private static BaseInfo CabSignInfo(CabSignRequest data) => new()
    {
        Id = data.Id, PaperNumber = data.PaperNumber, DateOfIssue = data.DateOfIssue, ExpireDate = data.ExpireDate, DayOfAlertBefore = data.DayOfAlertBefore,
        Description = data.Description, FK_VehicleID = data.FK_VehicleID, FK_CompanyID = data.FK_CompanyID,
    };

    /// <summary>
    /// Adds a new paper (a renewal: issued after the vehicle's current one of the type expires) or
    /// changes one. The paper number is needed and unique among the company's papers of the type,
    /// the paper must be valid for longer than its alert days, and an insurance needs its kind.
    /// A refusal carries the reason in ErrorMessenger.
    /// </summary>
    private static IResult Save(Store store, HttpContext context, bool insert, PaperCategoryType type, BaseInfo info, decimal cost, string warranty, string contact, int? insuranceCategory)
    {
        IResult Refuse(string reason) => Api.Fail(400, new ModifyPaperResponse { ErrorMessenger = reason });
        var user = Api.User(context, store);
        var vehicle = info is null ? null : store.AskedVehicle(user, info.FK_VehicleID);
        if (vehicle is null || vehicle.CompanyId != info.FK_CompanyID) return Refuse("Không tìm thấy phương tiện");
        var paper = insert ? new PaperData { Id = Guid.NewGuid(), CompanyId = vehicle.CompanyId, VehicleId = vehicle.Id, Type = (int)type }
            : store.Papers.FirstOrDefault(p => p.Id == info.Id && p.Type == (int)type && p.VehicleId == vehicle.Id);
        if (paper is null) return Refuse("Không tìm thấy giấy tờ");
        var number = info.PaperNumber?.Trim();
        if (string.IsNullOrEmpty(number)) return Refuse("Chưa nhập số giấy tờ");
        if (store.Papers.Any(p => p.Id != paper.Id && p.CompanyId == paper.CompanyId && p.Type == paper.Type && string.Equals(p.PaperNumber, number, StringComparison.OrdinalIgnoreCase)))
        {
            return Refuse("Số giấy tờ đã tồn tại");
        }
        if (info.DateOfIssue >= info.ExpireDate || info.DayOfAlertBefore <= 0 || info.DayOfAlertBefore >= (info.ExpireDate - info.DateOfIssue).Days) return Refuse("Ngày hiệu lực không hợp lệ");
        if (insert && store.LastPaper(vehicle.Id, (int)type) is { } current && info.DateOfIssue <= current.ExpireDate) return Refuse("Giấy tờ hiện tại của xe chưa hết hạn");
        if (cost < 0 || type == PaperCategoryType.Insurance && Store.InsuranceCategories.All(c => c.Id != insuranceCategory)) return Refuse("Thông tin bảo hiểm không hợp lệ");
        (paper.PaperNumber, paper.DateOfIssue, paper.ExpireDate, paper.DayOfAlertBefore, paper.Description) = (number, info.DateOfIssue, info.ExpireDate, info.DayOfAlertBefore, info.Description);
        (paper.Cost, paper.WarrantyCompany, paper.Contact, paper.InsuranceCategoryId) = (cost, warranty, contact, insuranceCategory);
        if (insert) store.Papers.Add(paper);
        store.LogPaper(paper, insert ? "Thêm mới" : "Cập nhật", user.UserName, DateTime.Now);
        return Api.Ok(new ModifyPaperResponse { PK_PaperInfoID = paper.Id });
    }
}
