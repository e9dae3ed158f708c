using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

/// <summary>
/// Reverse geocoding.
/// </summary>
public interface IGeocodeService
{
    /// <summary>
    /// Dùng để tìm kiếm địa chỉ theo kinh độ, vĩ độ
    /// </summary>
    [Get("/api/v1/geocode/getaddresslandmark")]
    Task<ResponseBase<string>> GetAddressByLatLng(int companyID ,string lat,string lng);
    
    /// <summary>
    /// Route spelled "getlisstaddress"; the posted list goes in the body as a JSON array.
    /// </summary>
    [Post("/api/v1/geocode/getlisstaddress")]
    Task<ResponseBase<List<string>>> GetListAddressByListLatLng([Body] List<GeocodeRequest> request);
}
