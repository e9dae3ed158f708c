/*
 * Declares the notification calls that Refit turns into an HTTP client: a paged list and an
 * after-login fetch by user ID, a body and a detail lookup by notification ID, and four POSTs that
 * mark a notification read, delete one or several, or send feedback. Each call returns a
 * ResponseBase wrapping its payload, which is a bool for the POSTs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    /// <summary>
    /// Refit contract for the user's notifications.
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// These parameters have no attribute and are not in the route, so Refit sends them as
        /// query parameters named exactly as written, casing included.
        /// </summary>
        [Get("/api/v1/notification/getlistnotification")]
        Task<ResponseBase<List<NotificationRespone>>> GetListNotification(Guid UserId, int PageSize, int PageIndex);
        [Get("/api/v1/notification/getnotificationafterlogin")]
        Task<ResponseBase<NoticeDetailRespone>> GetNotificationAfterLogin(Guid userId);
        [Get("/api/v1/notification/getnotificationbody")]
        Task<ResponseBase<NotificationBody>> GetNotificationBody([Query] int Id);
        [Get("/api/v1/notification/getnotificationdetail")]
        Task<ResponseBase<NoticeDetailRespone>> GetNotificationDetail([Query] int Id);
        [Post("/api/v1/notification/updateisread")]
        Task<ResponseBase<bool>> UpdateIsReadNotification([Body] UpdateIsReadRequest request);
        [Post("/api/v1/notification/deletenotificationbyuser")]
        Task<ResponseBase<bool>> DeleteNotificationByUser([Body] NoticeDeletedByUserRequest request);
        [Post("/api/v1/notification/deleterangenotificationbyuser")]
        Task<ResponseBase<bool>> DeleteRangeNotificationByUser([Body] NoticeDeletedRangeByUserRequest request);
        [Post("/api/v1/notification/sendfeedbacknotification")]
        Task<ResponseBase<bool>> SendFeedbackNotification([Body] InsertFeedbackNoticeRequest request);
    }
}
