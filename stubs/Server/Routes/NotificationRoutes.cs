/*
 * Registers the notice endpoints against the store. Read, deleted and feedback entries are kept
 * per user and keyed by the user id and notice id. Most routes find the target user with
 * store.UserAsSeenBy and then touch only the notices that store.NoticesOf returns for that user.
 * The body and detail routes use the signed-in user directly. Opening a detail adds a read entry,
 * while updateisread adds or removes one. Depending on the route, a failure answers 403, 404 or a
 * false result.
 */
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// INotificationService: the user's notices with their read flags, a notice's detail and body,
/// the notice that pops up after sign-in, deleting and feedback.
/// </summary>
public static class NotificationRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/api/v1/notification/getlistnotification", (Guid userId, int pageSize, int pageIndex, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userId);
            if (user is null) return Api.Fail<List<NotificationRespone>>(403);
            return Api.Ok(Api.Page(store.NoticesOf(user), pageIndex, pageSize).Select(n => new NotificationRespone
            {
                Id = n.Id, Title = n.Title, SubBody = n.SubBody, CreatedDate = n.CreatedDate, LinkIconApp = n.LinkIconApp,
                IsRead = store.NoticesRead.Contains((user.Id, n.Id)),
            }).ToList());
        });

        // The newest after-sign-in notice still showing, or an empty one (Id 0) when there is none.
        app.MapGet("/api/v1/notification/getnotificationafterlogin", (Guid userId, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), userId);
            if (user is null) return Api.Fail<NoticeDetailRespone>(403);
            var notice = store.NoticesOf(user).FirstOrDefault(n => n.IsAfterLogin && n.ShowUntil > DateTime.Now);
            return Api.Ok(notice is null ? new NoticeDetailRespone() : Detail(notice));
        });

        app.MapGet("/api/v1/notification/getnotificationbody", ([FromQuery] int id, HttpContext context) =>
        {
            var notice = store.NoticesOf(Api.User(context, store)).FirstOrDefault(n => n.Id == id);
            if (notice is null) return Api.Fail<NotificationBody>(404);
            return Api.Ok(new NotificationBody { Id = notice.Id, Title = notice.Title, Content = notice.Content });
        });

        // Opening a notice's detail marks it read.
        app.MapGet("/api/v1/notification/getnotificationdetail", ([FromQuery] int id, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var notice = store.NoticesOf(user).FirstOrDefault(n => n.Id == id);
            if (notice is null) return Api.Fail<NoticeDetailRespone>(404);
            store.NoticesRead.Add((user.Id, notice.Id));
            return Api.Ok(Detail(notice));
        });

        app.MapPost("/api/v1/notification/updateisread", (UpdateIsReadRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null || !store.NoticesOf(user).Any(n => n.Id == request.NotificationID)) return Api.Ok(false);
            if (request.IsRead) store.NoticesRead.Add((user.Id, request.NotificationID));
            else store.NoticesRead.Remove((user.Id, request.NotificationID));
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/notification/deletenotificationbyuser", (NoticeDeletedByUserRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null || !store.NoticesOf(user).Any(n => n.Id == request.NotificationID)) return Api.Ok(false);
            store.NoticesDeleted.Add((user.Id, request.NotificationID));
            return Api.Ok(true);
        });

        // Deletes those of the listed notices the user has; false when none of them is.
        app.MapPost("/api/v1/notification/deleterangenotificationbyuser", (NoticeDeletedRangeByUserRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null) return Api.Ok(false);
            var ids = store.NoticesOf(user).Select(n => n.Id).Intersect(request.ListNotificationID ?? []).ToList();
            foreach (var id in ids) store.NoticesDeleted.Add((user.Id, id));
            return Api.Ok(ids.Count > 0);
        });

        app.MapPost("/api/v1/notification/sendfeedbacknotification", (InsertFeedbackNoticeRequest request, HttpContext context) =>
        {
            var user = store.UserAsSeenBy(Api.User(context, store), request.UserID);
            if (user is null || string.IsNullOrWhiteSpace(request.Content) || !store.Notices.Any(n => n.Id == request.NotificationID)) return Api.Ok(false);
            store.NoticeFeedbacks.Add((user.Id, request.NotificationID, request.Content.Trim(), DateTime.Now));
            return Api.Ok(true);
        });
    }

    private static NoticeDetailRespone Detail(NoticeData notice) =>
        new() { Id = notice.Id, Name = notice.Title, Content = notice.Content, CreatedDate = notice.CreatedDate, IsAlwayShow = notice.IsAlwayShow };
}
