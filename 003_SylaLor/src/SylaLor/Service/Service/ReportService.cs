/*
 * Relays report queries to an IReportService instance created once by RestServiceFactory. They
 * cover fuel charts and summaries, activity details and summaries, stops, machine, pour-fuel,
 * signal-loss, temperature, speeding, QCVN31 speed, station, transport-business and AI image
 * reports. Each method takes one request object, awaits the same-named inner method and returns
 * its list response unchanged. None filters, sorts or pages the lists; any such shaping must come
 * from the request or the inner service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using System;
using PelleNix.Utilities;
using Refit;

namespace SylaLor.Service.Service
{
    public class ReportService : IReportService
    {
        /// <summary>
        /// Readonly and assigned only in the constructor, so every report call on an instance goes
        /// through the same inner object.
        /// </summary>
        private readonly IReportService _reportService;
        public ReportService()
        {
            _reportService = RestServiceFactory.CreateService<IReportService>();
        }
        /// <summary>
        /// The Refit [Body] attribute on these parameters has no effect on a direct call; it
        /// matters only where the interface is turned into a Refit client.
        /// </summary>
        public async Task<ResponseBase<List<FuelChartReportResponse>>> GetFuelChart([Body] FuelChartRequest request)
        {
            return await _reportService.GetFuelChart(request);
        }

        public async Task<ResponseBase<List<FuelsSummariesResponse>>> GetFuelSummaryReport([Body] FuelsSummariesRequest request)
        {
            return await _reportService.GetFuelSummaryReport(request);
        }

        /// <summary>
        /// The total report is a separate call from the summary list, so a view needing both issues
        /// two requests.
        /// </summary>
        public async Task<ResponseBase<List<FuelsSummariesTotalResponse>>> GetFuelSummaryTotalReport([Body] FuelsSummariesTotalRequest request)
        {
            return await _reportService.GetFuelSummaryTotalReport(request);
        }

        public async Task<ResponseBase<List<ActivityDetailsResponse>>> GetListActivityDetail([Body] ActivityDetailsRequest request)
        {
            return await _reportService.GetListActivityDetail(request);
        }

        public async Task<ResponseBase<List<ActivitySummariesResponse>>> GetListActivitySummary([Body] ActivitySummariesRequest request)
        {
            return await _reportService.GetListActivitySummary(request);
        }

        /// <summary>
        /// No method here checks its request for null; a null request is handed to the inner
        /// service as is.
        /// </summary>
        public async Task<ResponseBase<List<StopParkingRespone>>> GetListStopParking([Body] StopParkingRequest request)
        {
            return await _reportService.GetListStopParking(request);
        }

        public async Task<ResponseBase<List<MachineVehicleResponse>>> GetMachineVehicleReport([Body] MachineVehicleRequest request)
        {
            return await _reportService.GetMachineVehicleReport(request);
        }

        public async Task<ResponseBase<List<PourFuelReportResponse>>> GetPourFuelReport([Body] PourFuelReportRequest request)
        {
            return await _reportService.GetPourFuelReport(request);
        }

        public async Task<ResponseBase<List<SignalLossResponse>>> GetSignalLossReport([Body] SignalLossRequest request)
        {
            return await _reportService.GetSignalLossReport(request);
        }

        /// <summary>
        /// The chart and table temperature reports take different request types, so one request
        /// object cannot be reused for both.
        /// </summary>
        public async Task<ResponseBase<List<TemperatureReportChartResponse>>> GetTemperatureChartReport([Body] TemperatureReportChartRequest request)
        {
            return await _reportService.GetTemperatureChartReport(request);
        }

        public async Task<ResponseBase<List<TemperatureReportResponse>>> GetTemperatureTableReport([Body] TemperatureReportRequest request)
        {
            return await _reportService.GetTemperatureTableReport(request);
        }

        public async Task<ResponseBase<List<SpeedOversResponse>>> GetListSpeedOversReport([Body] SpeedOversRequest request)
        {
            return await _reportService.GetListSpeedOversReport(request);
        }

        public async Task<ResponseBase<List<QCVN31SpeedResponse>>> GetListQCVN31SpeedReport([Body] QCVN31SpeedRequest request)
        {
            return await _reportService.GetListQCVN31SpeedReport(request);
        }

        public async Task<ResponseBase<List<StationDetailsResponse>>> GetListStationDetailsReport([Body] StationDetailsRequest request)
        {
            return await _reportService.GetListStationDetailsReport(request);
        }

        public async Task<ResponseBase<List<TransportBusinessResponse>>> GetListTransportBusinessReport([Body] TransportBusinessRequest request)
        {
            return await _reportService.GetListTransportBusinessReport(request);
        }

        /// <summary>
        /// The AI image detail and statistics calls likewise use separate request types and are
        /// forwarded independently.
        /// </summary>
        public async Task<ResponseBase<List<ImageStorageResponse>>> GetListAIImageDetail([Body] ImageStorageRequest request)
        {
            return await _reportService.GetListAIImageDetail(request);
        }

        public async Task<ResponseBase<List<ImageStatisticsResponse>>> GetListAIImageStatistics([Body] ImageStatisticsRequest request)
        {
            return await _reportService.GetListAIImageStatistics(request);
        }
    }
}
