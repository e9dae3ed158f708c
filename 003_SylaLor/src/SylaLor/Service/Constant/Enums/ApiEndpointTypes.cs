using System.ComponentModel;

namespace SylaLor.Service.Constant.Enums
{
    /// <summary>
    /// Each member's API base address is held in its Description attribute.
    /// </summary>
    public enum ApiEndpointTypes
    {
        [Description("http://apigateway.fleetcloud.example")]
        Production = 0,
    }

    /// <summary>
    /// The backup API's base address, held in its Description attribute.
    /// </summary>
    public enum ApiEndpointBackupTypes
    {
        [Description("http://apigateway-backup.fleetcloud.example")]
        Production = 0,
    }
}
