using System.ComponentModel;

namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// The app builds that share this code; the value is the AppType sent to the server and the
    /// description is the system name the hubs are joined with.
    /// </summary>
    public enum MobileAppType
    {
        GPS = 1,
        iCAM_GPS = 2,
        KX_GPS = 3,
        N1_GPS = 4,
        OBD = 5,
        Mobile = 6,
        iCAM_Mobile = 7,
        DVR_GPS = 8,
        CSDL = 9,
        iKSW_Mobile = 10,
        [Description("JalsaVexDRALAVO")]
        JalsaVexDRALAVO = 11
    }
}
