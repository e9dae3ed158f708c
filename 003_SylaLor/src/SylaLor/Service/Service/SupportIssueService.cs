/*
 * Wraps the support and issue calls of ISupportIssueService. The constructor asks
 * RestServiceFactory once for an implementation of that same interface. Each method awaits the
 * matching method on it with the same arguments and returns its response as is. There is no
 * caching, validation or error handling, so null responses and exceptions reach the caller
 * unchanged.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class SupportIssueService:ISupportIssueService
    {
        #region variable

        /// <summary>
        /// Set only in the constructor and shared by every call made on this instance.
        /// </summary>
        private readonly ISupportIssueService _supportIssueService;

        #endregion
        #region contructor
        public SupportIssueService() 
        {
            _supportIssueService = RestServiceFactory.CreateService<ISupportIssueService>();
        }
        #endregion

        #region method

        public async Task<ResponseBase<SupportRequestResponse?>?> SendSupportRequest(SupportRequestRequest request)
        {
            return await _supportIssueService.SendSupportRequest(request);
        }

        public async Task<ResponseBase<List<SupportCategoryResponse>?>?> GetListSupportCategory(int languageId)
        {
            return await _supportIssueService.GetListSupportCategory(languageId);
        }

        /// <summary>
        /// Returns a list even though it takes a single id, as the interface signature declares.
        /// The id and languageId are passed through untouched.
        /// </summary>
        public async Task<ResponseBase<List<SupportDetailResponse>?>?> GetSupportDetail(Guid id, int languageId)
        {
            return await _supportIssueService.GetSupportDetail(id, languageId);
        }
        public async Task<ResponseBase<List<IssueFilterResponse>?>?> GetListIssueByFilter(IssueFilterRequest request)
        {
            return await _supportIssueService.GetListIssueByFilter(request);
        }
        public async Task<ResponseBase<IssueDetailResponse?>?> GetDetailIssue(IssueDetailRequest request)
        {
            return await _supportIssueService.GetDetailIssue(request);
        }

        public async Task<ResponseBase<bool>?> SendFeedbackIssue(IssueFeedbackRequest request)
        {
            return await _supportIssueService.SendFeedbackIssue(request);
        }

        public async Task<ResponseBase<bool>?> DeleteIssue(IssueDeleteRequest request)
        {
            return await _supportIssueService.DeleteIssue(request);
        }

        /// <summary>
        /// The count arrives wrapped in a ResponseBase, and that ResponseBase may itself be null.
        /// </summary>
        public async Task<ResponseBase<int>?> GetCountFeedbackIssue(Guid userID)
        {
            return await _supportIssueService.GetCountFeedbackIssue(userID);
        }

        /// <summary>
        /// getAllData is forwarded as given. How it limits the list is decided by the inner
        /// implementation, not by this method.
        /// </summary>
        public async Task<ResponseBase<List<IssueFeedBackResponse>?>?> GetListIssueNoFeedback(Guid userID, int languageID, bool getAllData)
        {
            return await _supportIssueService.GetListIssueNoFeedback(userID, languageID, getAllData);
        }
        #endregion
    }
}
