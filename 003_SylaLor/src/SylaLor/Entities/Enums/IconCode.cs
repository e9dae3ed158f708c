namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// The kind of vehicle marker a vehicle is drawn with.
    /// </summary>
    public enum IconCode
    {
        Car = 0
    }
}
