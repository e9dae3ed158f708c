/*
 * Holds the data for one issue: its request, images, status entries, due date, category, feedback
 * and current status. It builds on BaseModel. The list and feedback members start as empty objects
 * rather than null.
 */
using SylaLor.Entities.Enums;
using PelleNix.Entities.Models;

namespace SylaLor.Core.Features;

public class IssueDetailModel : BaseModel
{
    /// <summary>
    /// Starts as an empty list until a caller assigns one.
    /// </summary>
    public List<string> ListImage { get; set; } = new List<string>();
    public Guid Id { get; set; }
    public string? IconCode { get; set; }
    public string? IssueCode { get; set; }
    public DateTime DateRequest { get; set; }
    public string? ContentRequest { get; set; }
    public Guid FK_UserID { get; set; }
    public int FK_CompanyID { get; set; }
    /// <summary>
    /// Status entries for the issue, starting empty.
    /// </summary>
    public List<IssueDetailStatus> Details { get; set; } = new List<IssueDetailStatus>();
    public DateTime? DueDate { get; set; }
    public int XNcode { get; set; }
    public string? VehiclePlate { get; set; }
    public byte? IssueType { get; set; }
    public string? SupportCategoryCode { get; set; }
    public string? SupportCategoryName { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// Starts as a new IssueFeedback instance, so it is not null by default.
    /// </summary>
    public IssueFeedback ReviewDetail { get; set; } = new IssueFeedback();
    public IssueStatusType CurrentTicketStatus { get; set; }
}
