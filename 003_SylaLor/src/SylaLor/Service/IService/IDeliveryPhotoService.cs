/*
 * Refit client for delivery photo reports. One POST reads history filtered by
 * DeliveryHistoryRequest, and the modify and delete calls both post to the insertorupdate route
 * with different request types.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IDeliveryPhotoService
{
    [Post("/api/v1/deliveryreport/gethistory")]
    Task<ResponseBase<List<DeliveryHistoryResponse>>> GetListDeliveryPhoto([Body] DeliveryHistoryRequest request);
    
    [Post("/api/v1/deliveryreport/insertorupdate")]
    Task<ResponseBase<bool>> ModifyDeliveryPhoto([Body] DeliveryModifyRequest request);
    
    [Post("/api/v1/deliveryreport/insertorupdate")]
    Task<ResponseBase<bool>> DeleteDeliveryPhoto([Body] DeliveryHistoryDeleteRequest request);
}
