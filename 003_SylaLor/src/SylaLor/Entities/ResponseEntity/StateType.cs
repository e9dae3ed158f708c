namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// State of a vehicle at a route point; the route list labels the first two.
    /// </summary>
    public enum StateType
    {
        Offline,
        Idle,
        Moving
    }
}
