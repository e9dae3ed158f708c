/*
 * Refit client for reading and saving vehicle transport types and BGT forward status; each method
 * POSTs a JSON body and returns a ResponseBase wrapper.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IVehicleTransportTypeService
    {
        /// <summary>
        /// The whole list is serialized as one JSON array and sent in a single request.
        /// </summary>
        [Post("/api/v1/vehicles/getvehicletransporttypebyvehicle")]
        Task<ResponseBase<List<VehicleTransportTypeResponse>>> GetVehicleTransportTypeByVehicle([Body] List<VehicleTransportTypeRequest> request);

        [Post("/api/v1/vehicles/savevehicletransporttype")]
        Task<ResponseBase<bool>> SaveVehicleTransportType([Body] BgtTransportTypeRequest request);

        [Post("/api/v1/vehicles/getvehiclebgtforwardstatus")]
        Task<ResponseBase<List<VehicleBGTForwardStatusResponse>>> GetListBGTForwardStatus([Body] VehicleBGTForwardStatusRequest request);
    }
}
