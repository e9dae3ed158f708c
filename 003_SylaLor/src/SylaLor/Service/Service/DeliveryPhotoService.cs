/*
 * Forwards delivery photo list, modify and delete requests to a client built by RestServiceFactory
 * for IDeliveryPhotoService. Each method returns the awaited result unchanged, and client
 * exceptions pass through.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class DeliveryPhotoService : IDeliveryPhotoService
    {
        private readonly IDeliveryPhotoService _deliveryPhotoService;

        public DeliveryPhotoService()
        {
            _deliveryPhotoService = RestServiceFactory.CreateService<IDeliveryPhotoService>();
        }


        public async Task<ResponseBase<List<DeliveryHistoryResponse>>> GetListDeliveryPhoto([Body] DeliveryHistoryRequest request)
        {
            return await _deliveryPhotoService.GetListDeliveryPhoto(request);
        }
        /// <summary>
        /// Modify and delete report only a bool inside ResponseBase, and whatever value the client
        /// returns reaches the caller as is.
        /// </summary>
        public async Task<ResponseBase<bool>> ModifyDeliveryPhoto([Body] DeliveryModifyRequest request)
        {
            return await _deliveryPhotoService.ModifyDeliveryPhoto(request);
        }
        public async Task<ResponseBase<bool>> DeleteDeliveryPhoto([Body] DeliveryHistoryDeleteRequest request)
        {
            return await _deliveryPhotoService.DeleteDeliveryPhoto(request);
        }
    }
}
