namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Outcome of a remote driver-card swipe.
    /// </summary>
    public enum ReturnCodeDriverCard
    {
        Fail = 0,
        Success = 1
    }
}
