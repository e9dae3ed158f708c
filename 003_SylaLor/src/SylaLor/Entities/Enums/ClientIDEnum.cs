namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Client id sent with user-behaviour records.
    /// </summary>
    public enum ClientIDEnum
    {
        GPS = 1,
        iCAM_GPS = 2,
        KX_GPS = 3,
        N1_GPS = 4,
        OBD = 5,
        Mobile = 6
    }
}
