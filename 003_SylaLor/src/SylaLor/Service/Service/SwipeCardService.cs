/*
 * Sends driver card swipes and reads their history through an ISwipeCardService that
 * RestServiceFactory creates in the constructor. Both methods await the inner call and return its
 * ResponseBase unchanged, including null.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class SwipeCardService:ISwipeCardService
    {
        #region variable
        private readonly ISwipeCardService _swipeCardService;
        #endregion
        #region contructor
        public SwipeCardService() 
        {
            _swipeCardService = RestServiceFactory.CreateService<ISwipeCardService>();
        }
        #endregion

        #region method

        /// <summary>
        /// The result carries a ReturnCodeDriverCard value from Entities.Enums rather than a plain
        /// success flag.
        /// </summary>
        public async Task<ResponseBase<Entities.Enums.ReturnCodeDriverCard>?> SendSwipeCard ([Body] SwipeCardRequest request)
        {
            return await _swipeCardService.SendSwipeCard(request);
        }
        public async Task<ResponseBase<List<HistorySwipeCardResponse>?>?> GetHistorySwipeCard([Body] HistorySwipeCardRequest request)
        {
            return await _swipeCardService.GetHistorySwipeCard(request);
        }

        #endregion
    }
}
