/*
 * Declares the Refit endpoints for passenger alerts. Counting and listing send a request object as
 * the POST body, while the detail lookup passes its values in the query string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IAlertPassengerService
    {
        [Post("/api/v1/alertpassenger/getcountalert")]
        Task<ResponseBase<int>> GetCountAlertPassenger([Body] GetCountAlertPassengerRequest request);

        [Post("/api/v1/alertpassenger/getalert")]
        Task<ResponseBase<List<AlertPassengerResponse>>> GetListAlertPassenger([Body] GetListAlertPassengerRequest request);

        /// <summary>
        /// alertDetailID, companyID and xNCode are sent as query string values, and xNCode may be
        /// null.
        /// </summary>
        [Get("/api/v1/alertpassenger/getalertdetailbyid")]
        Task<ResponseBase<AlertPassengerResponse>> GetDetailAlertPassenger([Query]int alertDetailID,[Query] int companyID,[Query] int? xNCode);
    }
}
