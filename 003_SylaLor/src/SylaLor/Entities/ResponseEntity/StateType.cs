namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// State of a vehicle at a route point; the route list labels these two.
    /// </summary>
    public enum StateType
    {
        Offline,
        Idle
    }
}
