/*
 * Refit client for route history endpoints; each method posts a request object and reads the
 * reply.
 */
using SylaLor.Entities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IVehicleRouteService
    {
        /// <summary>
        /// Uses the same endpoint as GetVehicleRouteHistory, but the Task&lt;string&gt; return
        /// yields the raw response text rather than a deserialized RouteHistoryResponse.
        /// </summary>
        [Post("/api/v1/route/getroutehistory")]
        Task<string> GetHistoryRoute([Body] RouteHistoryRequest request);

        [Post("/api/v1/route/getlistroute")]
        Task<ResponseBase<RouteHistoryViewModel>> GetListHistoryRoute([Body] HistoryRouteRequest request);

        [Post("/api/v1/route/getroutehistory")]
        Task<RouteHistoryResponse> GetVehicleRouteHistory(RouteHistoryRequest request);

        [Post("/api/v1/route/validatehistoryroute")]
        Task<ResponseBase<ValidateHistoryRouteResponse>> ValidateHistoryRoute([Body] ValidateHistoryRouteRequest request);
    }
}
