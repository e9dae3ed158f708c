namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Driver behaviour an AI camera reports; the filter's keys are these values.
    /// </summary>
    public enum AICAMEventType
    {
        None = 0,
        Smoking = 1,
        Doze = 2,
        UsingPhone = 4,
        Distraction = 8
    }
}
