/*
 * Holds the criteria for filtering driver behaviour: vehicle groups, plates, drivers, an event
 * type and an optional speed range. ResetFilter returns every criterion to an unfiltered state.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Features;

public partial class FilterDriverBehavior : BaseModel
{
    [ObservableProperty]
    private List<int> vehicleGroup = new List<int>();

    [ObservableProperty]
    private List<string> vehiclePlates = new List<string>();

    [ObservableProperty]
    private List<string> drivers = new List<string>();

    [ObservableProperty]
    private AICAMEventType behaviorType;

    [ObservableProperty]
    private int? minSpeed;

    [ObservableProperty]
    private int? maxSpeed;

    /// <summary>
    /// Null speeds and the None event type stand for no bound and no type filter.
    /// </summary>
    public void ResetFilter()
    {
        MaxSpeed = null;
        MinSpeed = null;
        BehaviorType = AICAMEventType.None;
        // The lists are cleared in place and not replaced, so their generated properties raise no
        // change notification; a list set to null is skipped.
        VehiclePlates?.Clear();
        VehicleGroup?.Clear();
        Drivers?.Clear();
    }
}
