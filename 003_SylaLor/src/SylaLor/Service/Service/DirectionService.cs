/*
 * Forwards address search, route, landmark, expense type, bookmark and vehicle type requests to a
 * client that RestServiceFactory builds for IDirectionService. Each method awaits the same-named
 * call on that client with the same arguments and returns the ResponseBase unchanged. Nothing is
 * validated or caught here, so a failing client call surfaces to the caller.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class DirectionService : IDirectionService
    {
        private readonly IDirectionService _directionService;

        public DirectionService()
        {
            _directionService = RestServiceFactory.CreateService<IDirectionService>();
        }


        public async Task<ResponseBase<List<LocationSearchResponse>>> FindAddress([Body] LocationSearchRequest request)
        {
            return await _directionService.FindAddress(request);
        }
        public async Task<ResponseBase<DirectionRouteResponse>> GetListDirectionRouteByPoint([Body] DirectionRouteByPointRequest request)
        {
            return await _directionService.GetListDirectionRouteByPoint(request);
        }
        public async Task<ResponseBase<DirectionRouteResponse>> GetListDirectionRouteByRoute([Body] DirectionRouteByRouteRequest request)
        {
            return await _directionService.GetListDirectionRouteByRoute(request);
        }
        /// <summary>
        /// companyID is a plain int passed straight through, so zero or negative values are not
        /// filtered here.
        /// </summary>
        public async Task<ResponseBase<List<LandmarkLocationResponse>>> GetListLandmarkByCompany([Query] int companyID)
        {
            return await _directionService.GetListLandmarkByCompany(companyID);
        }
        /// <summary>
        /// companyID and languageID go to the client in this order, and nothing catches a swap at a
        /// call site.
        /// </summary>
        public async Task<ResponseBase<List<ExpensesTypeResponse>>> GetListExpensesType([Query] int companyID, int languageID)
        {
            return await _directionService.GetListExpensesType(companyID, languageID);
        }
        /// <summary>
        /// The Guid is forwarded as is, including Guid.Empty.
        /// </summary>
        public async Task<ResponseBase<List<BookmarkLocationResponse>>> GetListBookmarkLocation([Query] Guid userID)
        {
            return await _directionService.GetListBookmarkLocation(userID);
        }
        /// <summary>
        /// Add and delete take the same BookmarkLocationRequest type, so the method called decides
        /// the action, not the request contents.
        /// </summary>
        public async Task<ResponseBase<bool>> AddBookmarkLocation([Body] BookmarkLocationRequest request)
        {
            return await _directionService.AddBookmarkLocation(request);
        }
        public async Task<ResponseBase<bool>> DeleteBookmarkLocation([Body] BookmarkLocationRequest request)
        {
            return await _directionService.DeleteBookmarkLocation(request);
        }
        /// <summary>
        /// Takes no arguments and forwards the call with none.
        /// </summary>
        public async Task<ResponseBase<List<VehicleTypeResponse>>> GetListVehicleType()
        {
            return await _directionService.GetListVehicleType();
        }
    }
}
