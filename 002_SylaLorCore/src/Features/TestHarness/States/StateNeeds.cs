/*
 * Holds the booking events a test scenario should prepare, one boolean flag per event; all flags
 * start false.
 */
namespace SylaLor.Core.Features.TestHarness.States;

public partial class StateNeeds
{
    /// <summary>
    /// Each flag is independent, so a scenario can ask for several events at once.
    /// </summary>
    public bool BookingAdded { get; set; }
    public bool BookingCancelled { get; set; }
    public bool BookingChanged { get; set; }
    public bool BookingAccepted { get; set; }
    public bool BookingStarted { get; set; }
    public bool BookingPickedUp { get; set; }
    public bool BookingCompleted { get; set; }
    public bool BookingNoShow { get; set; }
}
