/*
 * Forwards reverse-geocoding requests to a client built by RestServiceFactory for IGeocodeService,
 * returning each awaited ResponseBase unchanged.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class GeocodeService : IGeocodeService
    {
        private readonly IGeocodeService _geocodeService;

        public GeocodeService()
        {
            _geocodeService = RestServiceFactory.CreateService<IGeocodeService>();
        }

        /// <summary>
        /// lat and lng are strings passed through without parsing, so their format is not checked
        /// here.
        /// </summary>
        public async Task<ResponseBase<string>> GetAddressByLatLng(int companyID, string lat, string lng)
        {
            return await _geocodeService.GetAddressByLatLng(companyID, lat, lng);
        }

        /// <summary>
        /// The whole list goes to the client in one call, and an empty or null list is forwarded
        /// unchanged.
        /// </summary>
        public async Task<ResponseBase<List<string>>> GetListAddressByListLatLng([Body] List<GeocodeRequest> request)
        {
            return await _geocodeService.GetListAddressByListLatLng(request);
        }
    }
}
