/*
 * Provides route history both as a raw JSON string and as a decoded RouteHistoryResponse.
 * GetVehicleRouteHistory fetches the JSON through GetHistoryRoute on the inner
 * IVehicleRouteService and deserializes a MsgRequest from it. It then decodes the Param into bytes
 * with Message.DecodeMessage and lets FromByteArray32 fill the response. The other methods simply
 * forward.
 */
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using System.Reflection;
using System.Text.Json;
using SylaLor.Entities.Utils;
using System;
using Refit;

namespace SylaLor.Service.Service
{
    public class VehicleRouteService : IVehicleRouteService
    {
        private readonly IVehicleRouteService _vehicleRouteService;

        public VehicleRouteService()
        {
            _vehicleRouteService = RestServiceFactory.CreateService<IVehicleRouteService>();
        }

        public async Task<string> GetHistoryRoute([Body] RouteHistoryRequest request)
        {
            return await _vehicleRouteService.GetHistoryRoute(request);
        }

        public async Task<ResponseBase<RouteHistoryViewModel>> GetListHistoryRoute([Body] HistoryRouteRequest request)
        {
            return await _vehicleRouteService.GetListHistoryRoute(request);
        }

        public async Task<RouteHistoryResponse> GetVehicleRouteHistory(RouteHistoryRequest request)
        {
            // Created up front so every path, failures included, returns a non-null object,
            // possibly left empty.
            RouteHistoryResponse result = new RouteHistoryResponse();

            try
            {
                string jsonResult = await _vehicleRouteService.GetHistoryRoute(request);

                // A null string skips decoding and returns the empty response.
                if (jsonResult != null)
                {
                    var messages = JsonSerializer.Deserialize<MsgRequest>(jsonResult);

                    var byteData = Message.DecodeMessage(messages.Param);

                    // Whether or not the byte parse succeeds, this same instance is what the
                    // method returns.
                    if (result.FromByteArray32(byteData))
                    {
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or decode error, including a null MsgRequest from a JSON null, is
                // logged and swallowed rather than thrown to the caller.
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
            return result;
        }

        public async Task<ResponseBase<ValidateHistoryRouteResponse>> ValidateHistoryRoute([Body] ValidateHistoryRouteRequest request)
        {
            return await _vehicleRouteService.ValidateHistoryRoute(request);
        }
    }
}
