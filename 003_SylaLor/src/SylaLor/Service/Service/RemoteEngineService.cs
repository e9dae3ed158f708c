/*
 * Reads engine on/off action logs and sends engine-control commands by awaiting the matching calls
 * on an IRemoteEngineService instance built once by RestServiceFactory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using Refit;

namespace SylaLor.Service.Service
{
    public class RemoteEngineService : IRemoteEngineService
    {
        private readonly IRemoteEngineService _remoteEngineService;
        public RemoteEngineService()
        {
            _remoteEngineService = RestServiceFactory.CreateService<IRemoteEngineService>();
        }

        public async Task<ResponseBase<List<ActionOnOffMachineLogResponse>>> GetData([Body] ActionOnOffMachineLogRequest request)
        {
            return await _remoteEngineService.GetData(request);
        }

        /// <summary>
        /// Forwards the control request once, with no retry or confirmation step, so the outcome is
        /// only what the returned response reports.
        /// </summary>
        public async Task<ResponseBase<SendEngineControlResponse>> SendEngineControl([Body] SendEngineControlRequest request)
        {
            return await _remoteEngineService.SendEngineControl(request);
        }
    }
}
