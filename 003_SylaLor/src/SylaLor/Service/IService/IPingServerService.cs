/*
 * Fetches the server's current time over GET, wrapped in ResponseBase.
 */
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IPingServerService
    {
        [Get("/api/v1/ping/timeserver")]
        Task<ResponseBase<DateTime>> GetTimeServer();
    }
}
