/*
 * Collects a user's rating, text and up to three photos for support issues, then submits each one
 * as feedback. Initialize fills the bound rows from one of two sources: a background fetch of
 * issues without feedback, or a single issue detail passed in by navigation. The photo commands
 * edit each row's Images string, which holds a JSON array of photo URLs or local paths.
 * SendUserReview sends the valid rows one at a time and removes the rows the server accepts. The
 * _isSingleFeedback flag set by Initialize decides whether that send then navigates back.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Interfaces;
using SylaLor.Entities;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using Microsoft.Maui.Devices;
using PelleNix.Localization;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Helpers;

namespace SylaLor.Core.Features
{
    public partial class IssueFeedBackListViewModel : GpsViewModelBase
    {
        private readonly ISupportIssueService _supportIssueService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly IMapper _mapper;
        /// <summary>
        /// True only after Initialize builds the list from a single issue. In that case
        /// SendUserReview navigates back after any accepted send, even if other rows remain.
        /// </summary>
        private bool _isSingleFeedback = false;
        private List<IssueDetailModel> _issues;

        /// <summary>
        /// The generated IssueFeedBackModels property holds the bound rows. Commands find rows by
        /// FK_IssueID, so that ID is the key for deleting photos and removing sent rows.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<IssueFeedBackModel> issueFeedBackModels;
        /// <summary>
        /// Starts with an empty collection so Initialize and the commands can call Clear and Add
        /// without null checks.
        /// </summary>
        public IssueFeedBackListViewModel(ViewModelBaseServices baseServices, ISupportIssueService supportIssueService, IGpsSettingsService gpsSettingsService, IMapper mapper) : base(baseServices)
        {
            _supportIssueService = supportIssueService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
            _issues = new List<IssueDetailModel>();
            IssueFeedBackModels = new ObservableCollection<IssueFeedBackModel>();
        }

        /// <summary>
        /// The bool key is checked first, so if both keys are present only the list fetch runs. Its
        /// value is passed on as isLoadall.
        /// </summary>
        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters == null)
                return;
            if (parameters.TryGetValue<bool>("ListIssueNoFeedback", out var isLoadall))
            {
                GetListIssueNeedReview(isLoadall);
            }

            else if (parameters.TryGetValue<IssueDetailModel>("Feedback ", out var singleFeedback))
            {
                // singleFeedback must be non-null because FK_IssueID and Title dereference it
                // directly. A missing ReviewDetail gives Guid.Empty, empty text and rating 0.
                IssueFeedBackModels.Clear();
                IssueFeedBackModels.Add(new IssueFeedBackModel()
                {
                    Id = singleFeedback?.ReviewDetail?.Id ?? Guid.Empty,
                    Feedback = singleFeedback?.ReviewDetail?.Feedback ?? string.Empty,
                    FK_IssueID = singleFeedback!.Id,
                    Images = singleFeedback?.ReviewDetail?.Images ?? string.Empty,
                    RatingPoint = singleFeedback?.ReviewDetail?.RatingPoint ?? 0,
                    DueDate = singleFeedback?.DueDate ?? DateTime.MinValue,
                    IconCode = singleFeedback?.IconCode ?? string.Empty,
                    Status = LocalizationResourceManager.Current["SUPPORT_LABEL_STATUS_DONE"],
                    Title = singleFeedback.SupportCategoryName + ": " + singleFeedback.VehiclePlate,
                });
                _isSingleFeedback = true;

            }
        }
        /// <summary>
        /// Runs the fetch in the background with a loading indicator. The callback replaces the
        /// rows only when data is non-empty, so a null or empty response leaves the current rows in
        /// place.
        /// </summary>
        private void GetListIssueNeedReview(bool isLoadall = false)
        {
            this.RunOnBackground<ResponseBase<List<IssueFeedBackResponse>>>(async () =>
            {
                return await _supportIssueService.GetListIssueNoFeedback(SessionStorage.User.UserId, LanguageID, isLoadall);
            }, (res) =>
            {
                if (res != null && res.data != null && res.data.Any())
                {
                    IssueFeedBackModels.Clear();
                    res.data.ForEach(row =>
                    {
                        // A row without a FeedBackID gets a new Guid. Rating goes through
                        // Convert.ToInt16, which throws for values outside the Int16 range.
                        IssueFeedBackModels.Add(new IssueFeedBackModel()
                        {
                            Id = row.FeedBackID ?? Guid.NewGuid(),
                            FK_IssueID = row.TicketID,
                            DueDate = row.DueDate,
                            Feedback = row.Description,
                            Images = row.Images,
                            RatingPoint = Convert.ToInt16(row.Rating),
                            Status = LocalizationResourceManager.Current["SUPPORT_LABEL_STATUS_DONE"],
                            Title = row.Title,
                            IconCode = row.IconUrl,
                        });
                    });
                }
            }, showLoading: true);
        }

        /// <summary>
        /// Asks for confirmation first. Each request is awaited in turn, so rows are sent one after
        /// another.
        /// </summary>
        [RelayCommand]
        public void SendUserReview()
        {
            this.SafeExecute(async () =>
            {
                if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["SUPPORT_MESSAGE_ASK_CONFIRM_REVIEW"]))
                {
                    this.RunOnBackground<List<Guid>>(async () =>
                    {
                        var listRowSended = new List<Guid>();
                        foreach (var row in IssueFeedBackModels)
                        {
                            if (row.IsValid)
                            {
                                var listImages = new List<string>();

                                // An http or https URL is sent as it is. Any other string is
                                // treated as a local photo path and converted to base64 by
                                // PhotoHelper, with 2097152 (2 × 1024 × 1024) passed as its size
                                // argument.
                                foreach (var itemImage in row.ListImages)
                                {
                                    if (IsStringUrl(itemImage.Url))
                                    {
                                        listImages.Add(itemImage.Url);
                                    }
                                    else
                                    {
                                        listImages.Add(PhotoHelper.ResizeImageToBase64(itemImage.Url, 2097152L));
                                    }
                                }


                                var response = await _supportIssueService.SendFeedbackIssue(new IssueFeedbackRequest()
                                {
                                    AppID = PelleNix.Core.App.AppType,
                                    FeedbackContent = row.Feedback,
                                    IssueID = row.FK_IssueID,
                                    ListOfBase64Img = listImages,
                                    RatingPoint = Convert.ToInt16(row.RatingPoint),
                                    UserID = SessionStorage.User.UserId,
                                });


                                // A row is recorded as sent once the server accepts it. Rows
                                // that fail IsValid or that the server refuses stay in the list.
                                if (response.data)
                                {
                                    listRowSended.Add(row.FK_IssueID);
                                }
                            }
                        }
                        // Holds the FK_IssueID of every row whose request returned data == true.
                        // It is empty when no row was valid or the server refused them all.
                        return listRowSended;
                    }, async (res) =>
                    {
                        // When nothing was accepted, the rows stay unchanged and only a warning is
                        // shown.
                        if (res != null && res.Any())
                        {
                            // ToList takes a snapshot first, because removing items from the
                            // collection while the Where query enumerates it would throw
                            // InvalidOperationException.
                            foreach (var sendedRow in IssueFeedBackModels.Where(s => res.Contains(s.FK_IssueID)).ToList())
                            {
                                IssueFeedBackModels.Remove(sendedRow);
                            }
                            // Returns to the previous page with IsReloadIssue = true. For example,
                            // sending two of three rows from the list leaves one row and stays on
                            // this page, while a single-feedback send always returns.
                            if (IssueFeedBackModels.Count == 0 || _isSingleFeedback)
                            {
                                await _navigationService.GoBackAsync(new PelleNix.Core.Interfaces.NavigationParameters { { "IsReloadIssue", true } }, true, true);
                            }
                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_REVIEW_SUCCESSED"]);
                        }
                        else
                        {
                            _displayMessage.ShowMessageWarning(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_SEND_REVIEW_FAILED"]);
                        }


                    });
                }
            });
        }

        /// <summary>
        /// obj.Images is parsed as a JSON string array, with blank treated as "[]". For example,
        /// ["a","b"] plus a newly picked "c" is saved as ["a","b","c"], and the next call shows the
        /// three-picture limit message. A cancelled or empty pick leaves Images unchanged.
        /// </summary>
        [RelayCommand]
        private void AddImageToRow(IssueFeedBackModel obj)
        {
            this.SafeExecute(async () =>
            {
                var listPhotoStr = JsonSerializer.Deserialize<List<string>>(string.IsNullOrWhiteSpace(obj.Images) ? "[]" : obj.Images);
                if (listPhotoStr.Count == 3)
                {
                    await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["SUPPORT_MESSAGE_MAX_PICTURE_UPLOAD", 3]);

                }
                else
                {
                    var photo = await PhotoHelper.SelectPhotoAsync("");
                    if (!string.IsNullOrEmpty(photo) && listPhotoStr.Count >= 0 && listPhotoStr.Count < 3)
                    {
                        listPhotoStr.Add(photo);
                        obj.Images = JsonSerializer.Serialize(listPhotoStr);
                    }
                }
            });
        }

        /// <summary>
        /// Opens the viewer with just this one photo. A null row does nothing.
        /// </summary>
        [RelayCommand]
        private void ViewImageRow(ImageRow obj)
        {
            this.SafeExecute(async () =>
            {
                if (obj is not null)
                {
                    await PhotoHelper.ViewPhotoAsync(new List<string>() { obj.Url });
                }
            });
        }
        /// <summary>
        /// Finds the owning row by matching obj.ParentID to FK_IssueID, so such a row must exist
        /// when the user confirms. List.Remove drops only the first matching URL, and the row's
        /// JSON is written back.
        /// </summary>
        [RelayCommand]
        public void DeleteImageRow(ImageRow obj)
        {
            this.SafeExecute(async () =>
            {
                if (obj is not null)
                {
                    if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_TITLE_DELETE_CONFIRM"], LocalizationResourceManager.Current["SUPPORT_MESSAGE_ASK_DELETE_PICTURE"]))
                    {
                        var row = IssueFeedBackModels.FirstOrDefault(r => r.FK_IssueID == obj.ParentID);
                        var listPhotoStr = JsonSerializer.Deserialize<List<string>>(string.IsNullOrWhiteSpace(row.Images) ? "[]" : row.Images);
                        listPhotoStr.Remove(obj.Url);
                        row.Images = JsonSerializer.Serialize(listPhotoStr);
                    }
                }

            });
            
        }
        private bool IsStringUrl(String url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uriResult))
                return false;
            return uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
        }
    }
}
