/*
 * Declares Refit calls that post a driver card swipe, getting back a ReturnCodeDriverCard result,
 * and fetch swipe history for a request filter.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface ISwipeCardService
    {
        [Post("/api/v1/drivercard/sendcardswipe")]
        Task<ResponseBase<ReturnCodeDriverCard>> SendSwipeCard([Body] SwipeCardRequest request);

        [Post("/api/v1/drivercard/getcardswipehistory")]
        Task<ResponseBase<List<HistorySwipeCardResponse>>> GetHistorySwipeCard([Body] HistorySwipeCardRequest request);
    }
}
