/*
 * Declares the Refit report endpoints. Each method POSTs its own request type as the body and
 * receives a list of rows wrapped in ResponseBase. The reports cover stops, activity summaries and
 * details, fuel charts, daily and total fuel consumption, fuel pours, signal loss, machine use,
 * temperature tables and charts, speeding, the QCVN31 speed report, stations, transport business
 * and AI camera images.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IReportService
    {
        /// <summary>
        /// The filter goes in the request body, not the query string, as with every report below.
        /// </summary>
        [Post("/api/v1/reports/stop")]
        Task<ResponseBase<List<StopParkingRespone>>> GetListStopParking([Body] StopParkingRequest request);
        [Post("/api/v1/reports/activitysummary")]
        Task<ResponseBase<List<ActivitySummariesResponse>>> GetListActivitySummary([Body] ActivitySummariesRequest request);
        [Post("/api/v1/reports/activitydetail")]
        Task<ResponseBase<List<ActivityDetailsResponse>>> GetListActivityDetail([Body] ActivityDetailsRequest request);
        [Post("/api/v1/reports/fuelchart")]
        Task<ResponseBase<List<FuelChartReportResponse>>> GetFuelChart([Body] FuelChartRequest request);
        [Post("/api/v1/reports/signalloss")]
        Task<ResponseBase<List<SignalLossResponse>>> GetSignalLossReport([Body] SignalLossRequest request);
        /// <summary>
        /// Daily figures. The total variant below takes a separate request type and returns total
        /// rows.
        /// </summary>
        [Post("/api/v1/reports/fuelconsumptiondaily")]
        Task<ResponseBase<List<FuelsSummariesResponse>>> GetFuelSummaryReport([Body] FuelsSummariesRequest request);
        [Post("/api/v1/reports/fuelconsumptiontotal")]
        Task<ResponseBase<List<FuelsSummariesTotalResponse>>> GetFuelSummaryTotalReport([Body] FuelsSummariesTotalRequest request);
        [Post("/api/v1/reports/machine")]
        Task<ResponseBase<List<MachineVehicleResponse>>> GetMachineVehicleReport([Body] MachineVehicleRequest request);
        [Post("/api/v1/reports/fuel")]
        Task<ResponseBase<List<PourFuelReportResponse>>> GetPourFuelReport([Body] PourFuelReportRequest request);
        /// <summary>
        /// Table form of temperature data. The chart form below uses its own request and row types.
        /// </summary>
        [Post("/api/v1/reports/temperature")]
        Task<ResponseBase<List<TemperatureReportResponse>>> GetTemperatureTableReport([Body] TemperatureReportRequest request);
        [Post("/api/v1/reports/temperaturechart")]
        Task<ResponseBase<List<TemperatureReportChartResponse>>> GetTemperatureChartReport([Body] TemperatureReportChartRequest request);
        [Post("/api/v1/reports/speedover")]
        Task<ResponseBase<List<SpeedOversResponse>>> GetListSpeedOversReport([Body] SpeedOversRequest request);
        [Post("/api/v1/reports/getqcvn31report")]
        Task<ResponseBase<List<QCVN31SpeedResponse>>> GetListQCVN31SpeedReport([Body] QCVN31SpeedRequest request);
        [Post("/api/v1/reports/station")]
        Task<ResponseBase<List<StationDetailsResponse>>> GetListStationDetailsReport([Body] StationDetailsRequest request);
        [Post("/api/v1/reports/transportbusiness")]
        Task<ResponseBase<List<TransportBusinessResponse>>> GetListTransportBusinessReport([Body] TransportBusinessRequest request);

        /// <summary>
        /// The AI camera endpoints sit under a different route prefix from the other reports but
        /// follow the same body-in, list-out pattern. getdetail returns stored image rows and
        /// getsummary returns statistics.
        /// </summary>
        [Post("/api/v1/aicamreports/getdetail")]
        Task<ResponseBase<List<ImageStorageResponse>>> GetListAIImageDetail([Body] ImageStorageRequest request);
        [Post("/api/v1/aicamreports/getsummary")]
        Task<ResponseBase<List<ImageStatisticsResponse>>> GetListAIImageStatistics([Body] ImageStatisticsRequest request);

    }
}
