/*
 * Maps each server environment to a gateway base address, held in its Description attribute.
 */
using System.ComponentModel;

namespace SylaLor.Service.Constant.Enums
{
    public enum ServerCenterHubIPTypes
    {
        [Description("http://apigateway.fleetcloud.example")]
        Production = 0,
        [Description("http://apigateway.fleetcloud.example")]
        ServerTest = 1,
    }
}
