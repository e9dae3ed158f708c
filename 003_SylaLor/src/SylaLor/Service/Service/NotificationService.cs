/*
 * Relays notification operations to an INotificationService instance created once by
 * RestServiceFactory: listing pages of a user's notices, fetching the post-login notice, a
 * notice's body or detail, marking read, deleting one or a range, and sending feedback. The class
 * has no access modifier, so it is internal and usable only inside its own assembly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using System;
using Refit;

namespace SylaLor.Service.Service
{
    class NotificationService : INotificationService
    {
        private readonly INotificationService _notificationService;
        public NotificationService()
        {
            _notificationService = RestServiceFactory.CreateService<INotificationService>();
        }

        public async Task<ResponseBase<bool>> DeleteNotificationByUser([Body] NoticeDeletedByUserRequest request)
        {
            return await _notificationService.DeleteNotificationByUser(request);
        }

        public async Task<ResponseBase<bool>> DeleteRangeNotificationByUser([Body] NoticeDeletedRangeByUserRequest request)
        {
            return await _notificationService.DeleteRangeNotificationByUser(request);
        }


        /// <summary>
        /// PageSize and PageIndex are forwarded without bounds checks, so zero or negative values
        /// reach the inner service unchanged.
        /// </summary>
        public async Task<ResponseBase<List<NotificationRespone>>> GetListNotification(Guid UserId, int PageSize, int PageIndex)
        {
            return await _notificationService.GetListNotification(UserId, PageSize, PageIndex);
        }
       
        public async Task<ResponseBase<NoticeDetailRespone>> GetNotificationAfterLogin(Guid userId)
        {
            return await _notificationService.GetNotificationAfterLogin(userId);
        }

        /// <summary>
        /// Fetching both the body and the detail of one Id takes two separate inner calls.
        /// </summary>
        public async Task<ResponseBase<NotificationBody>> GetNotificationBody([Query] int Id)
        {
            return await _notificationService.GetNotificationBody(Id);
        }

        public async Task<ResponseBase<NoticeDetailRespone>> GetNotificationDetail([Query] int Id)
        {
            return await _notificationService.GetNotificationDetail(Id);
        }

        /// <summary>
        /// Read state changes only through this call; no other method here marks notices read.
        /// </summary>
        public async Task<ResponseBase<bool>> UpdateIsReadNotification([Body] UpdateIsReadRequest request)
        {
            return await _notificationService.UpdateIsReadNotification(request);
        }

        public async Task<ResponseBase<bool>> SendFeedbackNotification([Body] InsertFeedbackNoticeRequest request)
        {
            return await _notificationService.SendFeedbackNotification(request);
        }
    }
}
