/*
 * Loads one support issue by id, maps the service response into an IssueDetailModel with an
 * ordered status timeline, and exposes due-date text, button flags and feedback state to the
 * detail page. The issue id arrives through navigation parameters in Initialize, either as a full
 * IssueFilterModel under "Issue" or as a GUID string under "IssuesKey". Later reloads come from
 * OnNavigatedTo, OnNavigatedParameter or the Reload command, and all of them go through
 * GetIssueDetail. GetIssueDetail fetches in its first delegate and builds view state in its
 * second, calling CalculateButtonStatus last because that method reads the newly assigned
 * IssueDetail. DeleteIssue removes the issue and returns to the root page with a reload flag, and
 * ClosePage broadcasts whether the issue list should be refreshed.
 */
using SylaLor.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.DataGrid;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using SylaLor.Entities.Enums;
using SylaLor.Core.Events;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Interfaces;
using System.Text.RegularExpressions;

namespace SylaLor.Core.Features
{
    public partial class IssueDetailViewModel: SupportIssueImageViewModel
    {
        private readonly ISupportIssueService _supportIssueService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly PelleNix.Service.Utilities.IMapper _mapper;
        /// <summary>
        /// Starts false and becomes true only when OnNavigatedParameter receives IsReloadIssue =
        /// true; ClosePage sends its current value to listeners.
        /// </summary>
        private bool needReloadList = false;

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M_SUPPORT_ISSUE_DETAIL;
        /// <summary>
        /// Only its Id is read here, by both GetIssueDetail and DeleteIssue, so it must be set
        /// before either runs.
        /// </summary>
        private IssueFilterModel SelectedIssue = new IssueFilterModel();

        /// <summary>
        /// Replaced as a whole object at the end of each load rather than mutated, so bindings see
        /// one complete change.
        /// </summary>
        [ObservableProperty]
        private IssueDetailModel issueDetail = new IssueDetailModel();

        [ObservableProperty]
        private string dueDateText = string.Empty;
        /// <summary>
        /// Switched to red only in the overdue branch of GetIssueDetail.
        /// </summary>
        [ObservableProperty]
        private Color dueDateTextColor = AppColors.TextPrimaryColor;
        [ObservableProperty]
        private bool isShowDueDate = true;
        [ObservableProperty]
        private bool isShowFeedbackButton = false;
        [ObservableProperty]
        private bool isShowCancelRequestButton = false;
        [ObservableProperty]
        private bool isShowFeedbackText = false;


        public IssueDetailViewModel(ViewModelBaseServices baseServices, ISupportIssueService supportIssueService, IGpsSettingsService gpsSettingsService, PelleNix.Service.Utilities.IMapper mapper) : base(baseServices)
        {
            _supportIssueService = supportIssueService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters != null)
            {
                // Both this key and "IssuesKey" lead to the same load; the first only supplies the
                // Id, the second builds a bare model from a GUID string.
                if (parameters.ContainsKey("Issue") && parameters.TryGetValue("Issue", out IssueFilterModel IssueDetail))
                {
                    this.SelectedIssue = IssueDetail;
                    this.GetIssueDetail();
                }
                else if (parameters.ContainsKey("IssuesKey"))
                {
                    if (parameters["IssuesKey"] is string issueKey)
                    {
                        SelectedIssue = new IssueFilterModel();
                        // Guid.Parse throws a FormatException if the string is not a valid GUID.
                        SelectedIssue.Id = Guid.Parse(issueKey);
                        this.GetIssueDetail();
                    }
                }

            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The "Feedback " key, trailing space included, matches the key PushIssueFeedbackPage
            // passes, so a page returning with it causes a reload.
            if (parameters.ContainsKey("Feedback ") && parameters.ContainsKey("Issue") && parameters.TryGetValue("Issue", out IssueFilterModel IssueDetail))
            {
                this.SelectedIssue = IssueDetail;
                this.GetIssueDetail();
            }
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // A missing key or a false value leaves needReloadList unchanged and skips the reload.
            if (parameters != null && parameters.TryGetValue<bool>("IsReloadIssue", out bool reload) && reload)
            {
                needReloadList = reload;
                this.GetIssueDetail();
            }
        }

        /// <summary>
        /// Matches "()" or "[]" that contain only whitespace, for example "Broken screen ( )"
        /// becomes "Broken screen ", so empty placeholders left in descriptions disappear.
        /// </summary>
        [GeneratedRegex("\\(\\s*\\)|\\[\\s*\\]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
        private static partial Regex RemoveEmptyParentheses();

        /// <summary>
        /// Reads IssueDetail, so it must run after the new model is assigned; the cancel button
        /// appears only for Issued and the feedback button only for Resolved, never both.
        /// </summary>
        private void CalculateButtonStatus()
        {
            if (IssueDetail.CurrentTicketStatus == IssueStatusType.Issued)
            {
                IsShowCancelRequestButton = true;
            }
            else
            {
                IsShowCancelRequestButton = false;
            }
            if (IssueDetail.CurrentTicketStatus == IssueStatusType.Resolved)
            {
                IsShowFeedbackButton = true;
            }
            else
            {
                IsShowFeedbackButton = false;
            }
        }

        [RelayCommand]
        private void PushIssueFeedbackPage()
        {
            SafeExecute( async () =>
            {
                // The detail model is passed under "Feedback " and the feedback list opens
                // modally.
                await _navigationService.NavigateAsync(new NavigationPage(new IssueFeedbackListPage(
                    new NavigationParameters { { "Feedback ", this.IssueDetail } })), modal: true, animated: true);
            });
        }

        [RelayCommand]
        private void DeleteIssue()
        {
            SafeExecute(async () =>
            {
                var confirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_TITLE_DELETE_CONFIRM"]
                    , LocalizationResourceManager.Current["SUPPORT_MESSAGE_CONFIRM_DELETE_ISSUES"]);
                // A declined confirmation ends the command with no service call.
                if (confirm)
                {
                    // The HUD is disposed when the using block exits, whether or not the delete
                    // succeeds.
                    using (new HUDService())
                    {
                        var request = new IssueDeleteRequest()
                        {
                            IssueID = SelectedIssue.Id,
                            UserID = CurrentUserGoto.UserID,
                        };

                        bool isDeleteSuccess = (await _supportIssueService.DeleteIssue(request)).data;
                        if (isDeleteSuccess)
                        {
                            // Navigation back to root happens before the success message, and the
                            // IsReloadIssue flag tells the root page to refresh its list.
                            await _navigationService.GoBackToRootAsync(
                                new NavigationParameters
                                {
                                    { "IsReloadIssue" , true }
                                }, true);
                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_DELETE_ISSUSE_SUCCESSED"]);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_SEND_DELETE_ISSUSE_FAILED"]);
                        }
                    }
                }
            });
        }

        private void GetIssueDetail()
        {
            // The first delegate builds the request from SelectedIssue.Id and the current language
            // and calls the service; the second receives that response and turns it into view
            // state.
            RunOnBackground<ResponseBase<IssueDetailResponse>>(
                async () =>
                {
                    var request = new IssueDetailRequest()
                    {
                        IssueID = SelectedIssue.Id,
                        LanguageID = this.LanguageID,
                    };
                    return await this._supportIssueService.GetDetailIssue(request);
                },
                (response) =>
                {
                    // A null response or null data returns early, so the previously shown
                    // IssueDetail and flags stay as they were.
                    if (response?.data == null) return;
                    // getdetailissue
                    var issueDetail = _mapper.MapProperties<IssueDetailModel>(
                            response.data);
                    if (response.data != null && response.data.ReviewDetail != null)
                    {
                        issueDetail.ReviewDetail = _mapper.MapProperties<IssueFeedback>(
                            response.data.ReviewDetail);
                    }

                    // Each status entry is copied into a new IssueDetailStatus, replacing whatever
                    // the mapper put in Details.
                    issueDetail.Details = response.data.Details.Select(x =>
                    {
                        return new IssueDetailStatus()
                        {
                            Status = x.Status,
                            IssueCode = x.IssueCode,
                            DateChangeStatus = x.DateChangeStatus,
                            ContenNotify = x.ContenNotify,
                            Notes = x.Notes,
                            StatusCode = x.StatusCode,
                        };
                    }).ToList();

                    // binding line on issue detail
                    var detail = new List<IssueDetailStatus>();
                    // Ascending order puts the oldest entry first and the most recent last; the
                    // first entry gets the images and description, the last gets due-date and
                    // rating handling.
                    var listdetails = issueDetail.Details.OrderBy(x => x.DateChangeStatus).ToList();
                    if (listdetails != null && listdetails.Count > 0)
                    {
                        for (int i = 0; i < listdetails.Count; i++)
                        {
                            // Only the latest status entry is adjusted; earlier entries keep their
                            // default line and box visibility.
                            if (i == listdetails.Count - 1)
                            {
                                // binding duedate
                                if (response.data.CurrentTicketStatus == IssueStatusType.Issued
                                    || response.data.CurrentTicketStatus == IssueStatusType.InProcess)
                                {
                                    // A missing due date or DateTime.MinValue both count as having
                                    // no due date yet.
                                    if (response.data.DueDate == null || response.data.DueDate == DateTime.MinValue)
                                        DueDateText = LocalizationResourceManager.Current["SUPPORT_LABEL_NODUEYET"];
                                    else if (DateTime.Now > response.data.DueDate)
                                    {
                                        DueDateText = LocalizationResourceManager.Current["SUPPORT_LABEL_OVERDUE"];
                                        DueDateTextColor = AppColors.RedColor;
                                    }
                                    else
                                    {
                                        // A future due date is formatted through the shared date
                                        // converter, while DueDateTextColor is left unchanged
                                        // here.
                                        DueDateText = (string)AppConverters.DateTimeConverter.Convert(response.data.DueDate, null, null, null);
                                    }

                                    // linecolor
                                    listdetails[i].LineColor = Color.FromArgb("#CED6E0");
                                }
                                else
                                {
                                    // Any status other than Issued or InProcess hides the due date
                                    // and ends the timeline line at this last entry.
                                    IsShowDueDate = false;
                                    listdetails[i].IsShowLine = false;
                                    listdetails[i].IsShowBoxView = false;
                                    // get feedback infomation
                                    if (listdetails[i].StatusCode == IssueStatusType.Resolved)
                                    {
                                        // A missing review or rating point becomes 0, which sends
                                        // the entry into the countdown branch.
                                        listdetails[i].UserRating = (double)(issueDetail?.ReviewDetail?.RatingPoint).GetValueOrDefault();
                                        if (listdetails[i].UserRating == 0)
                                        {
                                            // The feedback window closes 31 days after the resolve
                                            // date; resolved on the 1st, viewed on the 21st gives
                                            // finishDate the 32nd-day date and countDays 11.
                                            var finishDate = listdetails[i].DateChangeStatus.AddDays(31).Date;
                                            var countDays = (finishDate - DateTime.Now.Date).TotalDays;
                                            // At zero or fewer days left, the rating is set to -1
                                            // as a marker, while TextRating below is still filled
                                            // with the countdown text.
                                            if (countDays <= 0)
                                                listdetails[i].UserRating = -1;
                                            listdetails[i].TextRating = LocalizationResourceManager.Current["SUPPORT_LABEL_NEED_FEEDBACK_COUNTDOWN", countDays];
                                        }
                                        else if (listdetails[i].UserRating > 0)
                                        {
                                            listdetails[i].TextRating = issueDetail?.ReviewDetail?.Feedback;
                                        }
                                    }

                                }
                            }
                        }
                        // The count check above guarantees a first element, so FirstOrDefault is
                        // not null here.
                        listdetails.FirstOrDefault().ListImage = issueDetail.ListImage;
                        listdetails.FirstOrDefault().Description = RemoveEmptyParentheses().Replace(issueDetail.Description, string.Empty);
                    }


                    // The adjusted, date-ordered list replaces Details, so the page shows entries
                    // oldest to newest.
                    detail.AddRange(listdetails);
                    issueDetail.Details = detail;

                    IssueDetail = issueDetail;
                    // Feedback text shows only when a review exists and carries a non-empty Id.
                    IsShowFeedbackText = issueDetail.ReviewDetail != null && issueDetail.ReviewDetail.Id != Guid.Empty;
                    // calculate button status
                    CalculateButtonStatus();
                });
        }

        [RelayCommand]
        private void Reload()
        {
            SafeExecute(() =>
            {
                // Reloads with the SelectedIssue set by the last navigation.
                GetIssueDetail();
            });
        }
        public override void ClosePage(object arg)
        {
            base.ClosePage(arg);
            // Sent after the base close so listeners learn whether a reload was requested while
            // this page was open.
            WeakReferenceMessenger.Default.Send(new OnReloadIssueDetailEvent(this.needReloadList));
        }
    }
}
