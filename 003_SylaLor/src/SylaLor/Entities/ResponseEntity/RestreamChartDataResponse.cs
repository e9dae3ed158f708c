namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// The recorded-video time chart of each vehicle; the server sends it in the usual envelope.
    /// </summary>
    public class RestreamChartDataResponse : ResponseBase<List<RestreamChartData>>
    {
    }
}
