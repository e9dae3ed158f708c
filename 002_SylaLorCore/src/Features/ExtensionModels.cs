/*
 * Defines the data and view models for support issues: feedback entries, status history rows,
 * issue list items and support categories. The BaseModel-derived classes use CommunityToolkit
 * source-generated observable properties or SetProperty, so bound UI refreshes when those values
 * change. IssueFeedBackModel keeps its images as one JSON array string and rebuilds an ImageRow
 * collection from it whenever ListImages is read. Display status text comes from localization
 * resources, using a key built from the raw Status string.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using PelleNix.Entities.Models;
using PelleNix.Localization;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.Enums;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public partial class IssueFeedback : BaseModel
{
    public Guid Id { get; set; }
    public Guid FK_IssueID { get; set; }

    [ObservableProperty]
    private short ratingPoint;
    [ObservableProperty]
    private string feedback;

    public string Images { get; set; }
}

public class IssueDetailStatus
{
    public string Status { get; set; }
    /// <summary>
    /// The key is built from the raw Status text, so a Status of "Open" looks up
    /// SUPPORT_LABEL_STATUS_Open.
    /// </summary>
    public string StatusView => LocalizationResourceManager.Current[$"SUPPORT_LABEL_STATUS_{Status}"];
    public string IssueCode { get; set; }
    public DateTime DateChangeStatus { get; set; }
    public string ContenNotify { get; set; }
    public string Notes { get; set; }
    public IssueStatusType StatusCode { get; set; }
    [JsonIgnore]
    public string Description { get; set; }
    public List<string> ListImage { get; set; } = new List<string>();
    public bool IsShowBoxView { get; set; } = true;
    public double UserRating { get; set; }
    public bool IsShowLine { get; set; } = true;
    /// <summary>
    /// The review area appears only for closed issues with a rating of zero or more, so a negative
    /// UserRating hides it.
    /// </summary>
    public bool IsShowReviewStatus => (UserRating >= 0) && StatusCode == IssueStatusType.Close;
    public string TextRating { get; set; }
    public Color LineColor { get; set; } = Color.FromArgb("#A2E8FF");
}

public partial class IssueFeedBackModel : BaseModel
{
    public Guid Id { get; set; }

    [ObservableProperty]
    public string iconCode;

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string status;

    [ObservableProperty]
    private DateTime dueDate;

    /// <summary>
    /// Changing the rating also raises change notification for IsValid, so bindings to it
    /// re-evaluate.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsValid))]
    private double ratingPoint;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsValid))]
    private string feedback;

    public Guid FK_IssueID { get; set; }

    /// <summary>
    /// Setting Images also notifies ListImages, which causes bound lists to re-read and rebuild
    /// their rows.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ListImages))]
    private string images;

    [JsonIgnore]
    public ObservableCollection<ImageRow> ListImages
    {
        get
        {
            if (string.IsNullOrWhiteSpace(Images))
            {
                return new ObservableCollection<ImageRow>();
            }

            // A fresh collection is built on every read, so any change made to a returned
            // collection is lost on the next read.
            var result = new ObservableCollection<ImageRow>();
            // Images must hold a JSON array of strings. For example, ["a.jpg","b.jpg"] yields two
            // rows, both with ParentID set to FK_IssueID. Malformed JSON throws here.
            var lstImages = JsonSerializer.Deserialize<List<string>>(Images);
            foreach (var item in lstImages)
            {
                result.Add(new ImageRow
                {
                    ParentID = FK_IssueID,
                    Url = item,
                });
            }

            return result;
        }
    }

    /// <summary>
    /// Feedback counts as valid once a positive rating is set, whatever the text says.
    /// </summary>
    public bool IsValid => RatingPoint > 0;
}

public partial class ImageRow : BaseModel
{
    [ObservableProperty]
    private Guid parentID;
    [ObservableProperty]
    private string url;
}

public class IssueFilterModel : BaseModel
{
    public Guid Id { get; set; }
    public DateTime DateRequest { get; set; }
    public DateTime DueDate { get; set; }
    public string VehiclePlate { get; set; }
    public string Title { get; set; }
    public string SupportCategoryCode { get; set; }
    public string SupportCategoryName { get; set; }

    private bool isFavorites;

    public bool IsFavorites
    {
        get => isFavorites;
        // SetProperty raises change notification only when the new value differs from the stored
        // one.
        set => SetProperty(ref isFavorites, value);
    }
    public string Status { get; set; }
    public string StatusView => LocalizationResourceManager.Current[$"SUPPORT_LABEL_STATUS_{Status}"];
    public IssueStatusType TicketStatus { get; set; }
    public string IssueCode { get; set; }
    public string IconCode { get; set; }
    public int FeedbackRating { get; set; }
    public DateTime DateComplete { get; set; }
    public string TextRemindRating
    {
        get
        {
            // An unset DateComplete, which is MinValue, produces no reminder.
            if (DateComplete > DateTime.MinValue && DateComplete <= DateTime.MaxValue)
            {
                // This is the number of days left in the 31-day feedback window. For example,
                // completion on 1 March seen on 11 March gives 1 April minus 11 March, which is 21
                // days.
                var day = (DateComplete.AddDays(31).Date - DateTime.Now.Date).TotalDays;
                // The countdown shows only while days remain and no rating has been given. On or
                // after the deadline the value is zero or less, and an empty string is returned.
                if (day > 0 && day <= 31 && FeedbackRating <= 0)
                {
                    return LocalizationResourceManager.Current["SUPPORT_LABEL_NEED_FEEDBACK_COUNTDOWN", day];
                }

                return string.Empty;
            }

            return string.Empty;
        }
    }
}

public class SupportCategoryModel
{
    public Guid ID { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    
    public int Flags { get; set; }
    public string IconApp { get; set; }

    public byte OrderNo { get; set; }
    /// <summary>
    /// Each category check compares Code with the description string of the matching enum member.
    /// </summary>
    public bool IsChangePlate => Code == SupportCategoryEnum.CHANGEVEHICLE.ToDescription<SupportCategoryEnum>();

    public bool IsLockVehicle => Code == SupportCategoryEnum.STOPVEHICLE.ToDescription<SupportCategoryEnum>();

    public bool IsUpgrade4G => Code == SupportCategoryEnum.UPGRADE4G.ToDescription<SupportCategoryEnum>();
}
