/*
 * Declares two Refit POST calls: one lists on/off machine action logs for a request filter, and
 * the other sends an engine control command and returns its response.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IRemoteEngineService
    {
        [Post("/api/v1/engine/listactiononoffmachine")]
        Task<ResponseBase<List<ActionOnOffMachineLogResponse>>> GetData([Body] ActionOnOffMachineLogRequest request);

        [Post("/api/v1/engine/sendenginecontrol")]
        Task<ResponseBase<SendEngineControlResponse>> SendEngineControl([Body] SendEngineControlRequest request);
    }
}
