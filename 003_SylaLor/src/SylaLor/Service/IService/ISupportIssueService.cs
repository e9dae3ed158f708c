/*
 * Declares Refit calls for the support area: category and content lookups by language, then issue
 * submission, filtered listing, detail, feedback and removal. Issue reads and writes mostly use
 * POST with a request body, while the unrated-issue count and list use GET.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public  interface ISupportIssueService
    {
        #region API Support
        [Get($"/api/v1/supportcategory/getlistsupportcategory")]
        Task<ResponseBase<List<SupportCategoryResponse>>> GetListSupportCategory([Query] int languageId);
        
        /// <summary>
        /// Both the content id and languageId go in the query string.
        /// </summary>
        [Get($"/api/v1/supportcategory/getlistsupportcontentbyid")]
        Task<ResponseBase<List<SupportDetailResponse>>> GetSupportDetail([Query] Guid id, [Query] int languageId);
        
        [Post($"/api/v1/issue/insertissue")]
        Task<ResponseBase<SupportRequestResponse>> SendSupportRequest([Body] SupportRequestRequest request);
        [Post($"/api/v1/issue/getlistissue")]
        Task<ResponseBase<List<IssueFilterResponse>>> GetListIssueByFilter([Body] IssueFilterRequest request);
        [Post($"/api/v1/issue/getissuedetail")]
        Task<ResponseBase<IssueDetailResponse>> GetDetailIssue([Body] IssueDetailRequest request);
        [Post($"/api/v1/issue/sendfeedback")]
        Task<ResponseBase<bool>> SendFeedbackIssue([Body] IssueFeedbackRequest request);

        [Get($"/api/v1/issue/countissuenotrating")]
        Task<ResponseBase<int>> GetCountFeedbackIssue(Guid userID);

        /// <summary>
        /// userID, languageID and getAllData carry no attribute, so they are sent as query values.
        /// getAllData is passed through as given.
        /// </summary>
        [Get($"/api/v1/issue/getissuenotrating")]
        Task<ResponseBase<List<IssueFeedBackResponse>>> GetListIssueNoFeedback(Guid userID, int languageID, bool getAllData);
        
        [Post($"/api/v1/issue/removeissue")]
        Task<ResponseBase<bool>> DeleteIssue([Body] IssueDeleteRequest request);
        #endregion
    }
}
