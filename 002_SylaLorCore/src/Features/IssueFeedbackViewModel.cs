/*
 * Collects a rating and written feedback for a support issue and submits them through
 * ISupportIssueService. Initialize receives the issue and its detail as navigation parameters and
 * prefills the inputs from any earlier review. SendFeedback then runs Validate, sends the request
 * and, on success, navigates back with the issue. If Initialize never set SelectedIssue, the
 * request carries the Id of the default empty model.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Service.IService;
using System;
using PelleNix.Core;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
    public partial class IssueFeedbackViewModel : GpsViewModelBase
    {
        private readonly ISupportIssueService _supportIssueService;

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.ISSUE_FEEDBACK;

        [ObservableProperty]
        private IssueDetailModel issueDetail = new IssueDetailModel();

        /// <summary>
        /// Not observable, since it is only read to build the request and to pass back on
        /// navigation.
        /// </summary>
        private IssueFilterModel SelectedIssue = new IssueFilterModel();

        [ObservableProperty]
        double _ratingPoint;

        [ObservableProperty]
        private string _feedback;

        public IssueFeedbackViewModel(ViewModelBaseServices baseServices,
                                      ISupportIssueService supportIssueService)
                                         : base(baseServices)
        {
            _supportIssueService = supportIssueService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Both entries must be present with the expected types; if either is missing, every
            // field keeps its default.
            if (parameters != null &&
                parameters.ContainsKey("Issue") &&
                parameters.TryGetValue<IssueFilterModel>("Issue", out var issue) &&
                parameters.ContainsKey("IssueDetail") &&
                parameters.TryGetValue<IssueDetailModel>("IssueDetail", out var issueDetail))
            {
                SelectedIssue = issue;
                IssueDetail = issueDetail;
                // Without an earlier review, the rating stays 0 and the feedback stays null, so
                // Validate rejects them until the user fills them in.
                if (issueDetail != null && issueDetail.ReviewDetail != null)
                {
                    RatingPoint = issueDetail.ReviewDetail.RatingPoint;
                    Feedback = issueDetail.ReviewDetail.Feedback;
                }
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        [RelayCommand]
        void SendFeedback()
        {
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    // Disposing at the end of the using block covers both the success and the
                    // failure path.
                    using (new HUDService())
                    {
                        // The cast to short drops the fraction, so a rating of 3.7 is sent as 3.
                        var req = new IssueFeedbackRequest()
                        {
                            IssueID = SelectedIssue.Id,
                            RatingPoint = (short)RatingPoint,
                            FeedbackContent = Feedback,
                            AppID = PelleNix.Core.App.AppType,
                            UserID = CurrentUserGoto.UserID
                        };
                        var response = await _supportIssueService.SendFeedbackIssue(req);
                        if (response.data)
                        {
                            NavigationParameters param = new NavigationParameters();
                            param.Add("Feedback ", true);
                            param.Add("Issue", SelectedIssue);
                            // The success message is shown only after the back navigation has been
                            // awaited.
                            await _navigationService.GoBackAsync(param);
                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_REVIEW_SUCCESSED"], 5);
                        }
                        else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_SEND_REVIEW_FAILED"], 5);
                    }
                }
            });
        }

        bool Validate()
        {
            // A rating of exactly 0 counts as "not rated", so it blocks submission.
            if (RatingPoint == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_REVIEW_RATE"], 5);
                return false;
            }
            // Whitespace-only text passes this check and is sent as is.
            if (String.IsNullOrEmpty(Feedback))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_DESCRIBE"], 5);
                return false;
            }
            return true;
        }
    }
}
