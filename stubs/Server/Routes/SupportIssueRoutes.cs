/*
 * Serves support endpoints from the shared in-memory Store: categories and their questions,
 * creating tickets, a filtered and paged ticket list, ticket detail, withdrawal, and reviews of
 * resolved tickets. Tickets are IssueData kept in store.Issues. insertissue checks the category
 * flags, requiring either a company vehicle with no open ticket of the same category or a card
 * count covering the listed drivers. It keeps each base64 photo through KeepPhoto, refuses the
 * whole request if any photo fails, and records an Issued status before storing the ticket. A
 * review is accepted only while Reviewable holds: the status is Resolved and the resolve date plus
 * Store.FeedbackDays is not yet past. A new review keeps the earlier review's Id. Title joins the
 * category name and the vehicle plate, and gives the name alone when no vehicle matches.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// ISupportIssueService: support categories and their questions, tickets (create, list, detail,
/// cancel) and the reviews of resolved tickets.
/// </summary>
public static class SupportIssueRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/supportcategory/getlistsupportcategory", ([FromQuery] int languageId) =>
            Api.Ok(store.SupportCategories.OrderBy(c => c.OrderNo).Select(c => new SupportCategoryResponse
            {
                ID = c.Id, Code = c.Code, Name = Store.NameIn(languageId, c.NameVi, c.NameEn), Flags = c.Flags, IconApp = Icon(c), OrderNo = c.OrderNo,
            }).ToList()));

        // The category's questions; Options is a JSON array of {ReasonID, QuestionID, ReasonName}.
        app.MapGet("/api/v1/supportcategory/getlistsupportcontentbyid", ([FromQuery] Guid id, [FromQuery] int languageId) =>
        {
            if (store.SupportCategories.All(c => c.Id != id)) return Api.Fail(404, new List<SupportDetailResponse>());
            return Api.Ok(store.SupportQuestions.Where(q => q.CategoryId == id).OrderBy(q => q.OrderNo).Select(q => new SupportDetailResponse
            {
                ID = q.Id, FK_SupportCategoryID = q.CategoryId, Questions = q.Question, Guides = q.Guide, OrderNo = q.OrderNo,
                Options = JsonSerializer.Serialize(q.Options.Select((o, i) => new { ReasonID = (i + 1).ToString(), QuestionID = q.Id, ReasonName = o })),
            }).ToList());
        });

        // A new ticket. A vehicle category needs a vehicle of the company with no open ticket of
        // the same category; the driver cards category needs a card count and at most that many
        // drivers of the company.
        app.MapPost("/api/v1/issue/insertissue", (SupportRequestRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var refused = Api.Fail(400, new SupportRequestResponse());
            var category = store.SupportCategories.FirstOrDefault(c => c.Code == request.SupportCategoryCode);
            var requester = request.FK_UserID == Guid.Empty ? user : store.UserAsSeenBy(user, request.FK_UserID);
            if (category is null || requester is null || requester.CompanyId != request.FK_CompanyID) return refused;
            var vehicle = store.AskedVehicle(user, request.FK_VehicleID);
            var drivers = (request.DriverIDs ?? []).Select(id => store.Drivers.FirstOrDefault(d => d.Id == id && d.CompanyId == request.FK_CompanyID)).ToList();
            if ((category.Flags & Store.SupportNeedsVehicle) != 0 && (vehicle is null || vehicle.CompanyId != request.FK_CompanyID
                    || store.Issues.Any(i => i.VehicleId == vehicle.Id && i.CategoryCode == category.Code && i.Status < IssueStatusType.Resolved))
                || (category.Flags & Store.SupportNeedsDrivers) != 0 && (request.CardCount <= 0 || drivers.Count > request.CardCount || drivers.Contains(null)))
            {
                return refused;
            }
            var images = (request.ListOfBase64Img ?? []).Select(store.KeepPhoto).ToList();
            if (images.Contains(null)) return refused;
            var content = request.ContentRequest;
            if (string.IsNullOrWhiteSpace(content))
            {
                content = (category.Flags & Store.SupportNeedsDrivers) != 0
                    ? $"Mua {request.CardCount} thẻ lái xe{(drivers.Count > 0 ? " cho " + string.Join(", ", drivers.Select(d => d.Name)) : "")}. Nhận tại: {request.Address}. Liên hệ: {request.FullName} - {request.PhoneNumber}"
                    : $"{category.NameVi} xe {vehicle.Plate}";
            }
            var now = DateTime.Now;
            var issue = new IssueData
            {
                Id = Guid.NewGuid(), IssueCode = store.NewIssueCode(now), CompanyId = request.FK_CompanyID, UserId = requester.Id, VehicleId = vehicle?.Id ?? 0,
                CategoryCode = category.Code, DateRequest = now, DueDate = now.AddDays(category.DueDays), ContentRequest = content,
                Description = string.IsNullOrWhiteSpace(request.Description) ? content : request.Description, Images = images,
            };
            issue.AddStatus(IssueStatusType.Issued, now, "Yêu cầu đã được tiếp nhận", null);
            store.Issues.Add(issue);
            return Api.Ok(new SupportRequestResponse { Id = issue.Id, IssueCode = issue.IssueCode });
        });

        // TicketStatus 0, an empty category code and vehicle 0 mean all.
        app.MapPost("/api/v1/issue/getlistissue", (IssueFilterRequest request, HttpContext context) =>
        {
            if (!AlertRoutes.Sees(Api.User(context, store), request.CompanyID)) return Api.Fail(403, new List<IssueFilterResponse>());
            var groups = request.VehicleGroupIDs ?? [];
            var issues = store.Issues.Where(i => i.CompanyId == request.CompanyID && i.DateRequest >= request.FromDate && i.DateRequest <= request.ToDate
                && (string.IsNullOrEmpty(request.SupportCategoryCode) || i.CategoryCode == request.SupportCategoryCode)
                && (request.VehicleID == 0 || i.VehicleId == request.VehicleID)
                && (groups.Count == 0 || store.Vehicles.Any(v => v.Id == i.VehicleId && v.GroupIds.Intersect(groups).Any()))
                && (request.TicketStatus == 0 || (int)i.Status == request.TicketStatus));
            return Api.Ok(Api.Page(issues.OrderByDescending(i => i.DateRequest), request.PageIndex, request.PageSize).Select(i =>
            {
                var category = store.SupportCategories.First(c => c.Code == i.CategoryCode);
                return new IssueFilterResponse
                {
                    Id = i.Id, IssueCode = i.IssueCode, DateRequest = i.DateRequest, DueDate = i.DueDate ?? DateTime.MinValue, VehiclePlate = Plate(store, i),
                    Title = Title(store, i, request.LanguageID), SupportCategoryCode = i.CategoryCode, SupportCategoryName = Store.NameIn(request.LanguageID, category.NameVi, category.NameEn),
                    IconCode = Icon(category), Status = i.Status.ToString().ToUpperInvariant(), TicketStatus = i.Status, FeedbackRating = i.Review?.Rating ?? 0,
                    DateComplete = i.Resolved ?? DateTime.MinValue,
                };
            }).ToList());
        });

        app.MapPost("/api/v1/issue/getissuedetail", (IssueDetailRequest request, HttpContext context) =>
        {
            var issue = store.Issues.FirstOrDefault(i => i.Id == request.IssueID);
            if (issue is null || !AlertRoutes.Sees(Api.User(context, store), issue.CompanyId)) return Api.Fail<IssueDetailResponse>(404);
            var category = store.SupportCategories.First(c => c.Code == issue.CategoryCode);
            return Api.Ok(new IssueDetailResponse
            {
                Id = issue.Id, IssueCode = issue.IssueCode, CurrentTicketStatus = issue.Status, DueDate = issue.DueDate, DateRequest = issue.DateRequest,
                IconCode = Icon(category), ContentRequest = issue.ContentRequest, Description = issue.Description, FK_UserID = issue.UserId, FK_CompanyID = issue.CompanyId,
                XNcode = store.Companies.First(c => c.Id == issue.CompanyId).XNCode, VehiclePlate = Plate(store, issue), IssueType = category.OrderNo,
                SupportCategoryCode = category.Code, SupportCategoryName = Store.NameIn(request.LanguageID, category.NameVi, category.NameEn),
                ListImage = issue.Images.Select(name => Store.PhotoUrl(context.Request, name)).ToList(),
                Details = issue.History.Select(h => new IssueDetailStatusResponse
                {
                    Status = h.Status.ToString().ToUpperInvariant(), StatusCode = h.Status, IssueCode = issue.IssueCode, DateChangeStatus = h.At, ContenNotify = h.Notice, Notes = h.Notes,
                }).ToList(),
                ReviewDetail = issue.Review is null ? null : new IssueReviewResponse
                {
                    Id = issue.Review.Id, FK_IssueID = issue.Id, RatingPoint = issue.Review.Rating, Feedback = issue.Review.Feedback,
                    Images = JsonSerializer.Serialize(issue.Review.Images.Select(name => Store.PhotoUrl(context.Request, name))),
                },
            });
        });

        // A review (1 to 5 points) of a resolved ticket, within the review window; a second one
        // replaces the first. Photos are base64 or the addresses of the review's earlier photos.
        app.MapPost("/api/v1/issue/sendfeedback", (IssueFeedbackRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var issue = store.Issues.FirstOrDefault(i => i.Id == request.IssueID);
            if (issue is null || !AlertRoutes.Sees(user, issue.CompanyId) || !Reviewable(issue) || request.RatingPoint is < 1 or > 5) return Api.Ok(false);
            var images = (request.ListOfBase64Img ?? []).Select(store.KeepPhoto).ToList();
            if (images.Contains(null)) return Api.Ok(false);
            issue.Review = new IssueReviewData { Id = issue.Review?.Id ?? Guid.NewGuid(), Rating = request.RatingPoint, Feedback = request.FeedbackContent, Images = images, At = DateTime.Now };
            return Api.Ok(true);
        });

        app.MapGet("/api/v1/issue/countissuenotrating", (Guid userID, HttpContext context) =>
        {
            var owner = store.UserAsSeenBy(Api.User(context, store), userID);
            return owner is null ? Api.Fail(403, 0) : Api.Ok(AwaitingReview(store, owner, false).Count());
        });

        // The user's own resolved tickets still waiting for a review; getAllData: the whole company's.
        app.MapGet("/api/v1/issue/getissuenotrating", (Guid userID, int languageID, bool getAllData, HttpContext context) =>
        {
            var owner = store.UserAsSeenBy(Api.User(context, store), userID);
            if (owner is null) return Api.Fail(403, new List<IssueFeedBackResponse>());
            return Api.Ok(AwaitingReview(store, owner, getAllData).OrderBy(i => i.Resolved).Select(i => new IssueFeedBackResponse
            {
                TicketID = i.Id, Title = Title(store, i, languageID), Rating = 0, DueDate = i.Resolved.Value.AddDays(Store.FeedbackDays),
                IconUrl = Icon(store.SupportCategories.First(c => c.Code == i.CategoryCode)),
            }).ToList());
        });

        // Only a ticket not yet taken up can be withdrawn, by the user who asked.
        app.MapPost("/api/v1/issue/removeissue", (IssueDeleteRequest request, HttpContext context) =>
        {
            var requester = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            var issue = store.Issues.FirstOrDefault(i => i.Id == request.IssueID && i.UserId == requester?.Id && i.Status == IssueStatusType.Issued);
            return Api.Ok(issue is not null && store.Issues.Remove(issue));
        });
    }

    private static string Icon(SupportCategoryData category) => $"ic_support_{category.Code.ToLowerInvariant()}";

    private static string Plate(Store store, IssueData issue) => store.Vehicles.FirstOrDefault(v => v.Id == issue.VehicleId)?.Plate;

    private static string Title(Store store, IssueData issue, int languageId)
    {
        var category = store.SupportCategories.First(c => c.Code == issue.CategoryCode);
        var name = Store.NameIn(languageId, category.NameVi, category.NameEn);
        return Plate(store, issue) is { } plate ? $"{name}: {plate}" : name;
    }

    private static bool Reviewable(IssueData issue) =>
        issue.Status == IssueStatusType.Resolved && issue.Resolved.Value.AddDays(Store.FeedbackDays).Date >= DateTime.Now.Date;

    private static IEnumerable<IssueData> AwaitingReview(Store store, UserData user, bool wholeCompany) =>
        store.Issues.Where(i => (wholeCompany ? i.CompanyId == user.CompanyId : i.UserId == user.Id) && i.Review is null && Reviewable(i));
}
