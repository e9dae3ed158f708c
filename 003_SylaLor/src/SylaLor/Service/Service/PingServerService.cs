/*
 * Fetches the server's time by awaiting an IPingServerService instance created once by
 * RestServiceFactory and returning its response unchanged.
 */
using System;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;

namespace SylaLor.Service.Service
{
    public class PingServerService : IPingServerService
    {
        private readonly IPingServerService _pingServerService;
        public PingServerService()
        {
            _pingServerService = RestServiceFactory.CreateService<IPingServerService>();
        }
        public async Task<ResponseBase<DateTime>> GetTimeServer()
        {
            // No time-zone conversion is done here; the DateTime is passed through as received.
            return await _pingServerService.GetTimeServer();
        }
    }
}
