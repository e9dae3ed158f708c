/*
 * Summarises one vehicle's behaviour on a date, with its violation count, as observable
 * properties.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Features;

public partial class AICamSumaryModel : BaseModel
{
    [ObservableProperty]
    private string vehicleName;
    [ObservableProperty]
    private DateTime date;
    [ObservableProperty]
    private string behavior;
    /// <summary>
    /// A plain public field, so setting it raises no change notification, unlike the generated
    /// properties.
    /// </summary>
    public AICAMEventType BehaviorType;
    [ObservableProperty]
    private int countViolation;
}
