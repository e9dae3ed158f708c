/*
 * Refit client for route planning: address search, and route lookup either between points or along
 * a vehicle route. It also supplies company landmarks, expense types, vehicle types and the user's
 * bookmarked locations. Adding and deleting a bookmark both post the same BookmarkLocationRequest
 * type, and each returns a bool.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IDirectionService
{
    [Post("/api/v1/geocode/findaddress")]
    Task<ResponseBase<List<LocationSearchResponse>>> FindAddress([Body] LocationSearchRequest request);
    
    [Post("/api/v1/findroute/getlistroute")]
    Task<ResponseBase<DirectionRouteResponse>> GetListDirectionRouteByPoint([Body] DirectionRouteByPointRequest request);
    
    [Post("/api/v1/findroute/getlistroutebyvehicleroute")]
    Task<ResponseBase<DirectionRouteResponse>> GetListDirectionRouteByRoute([Body] DirectionRouteByRouteRequest request);
    
    [Get("/api/v1/landmark/getlandmarkbycompanyid")]
    Task<ResponseBase<List<LandmarkLocationResponse>>> GetListLandmarkByCompany(int companyID);
    
    /// <summary>
    /// The same route is declared in IExpenseService.GetListExpenseType, but with a different
    /// response type.
    /// </summary>
    [Get("/api/v1/expenses/getlistexpensescategorybycompany")]
    Task<ResponseBase<List<ExpensesTypeResponse>>> GetListExpensesType(int companyID, int languageID);
    
    /// <summary>
    /// userID goes in the query string, so bookmarks are looked up per user rather than per
    /// company.
    /// </summary>
    [Get("/api/v1/findroute/getuserbookmark")]
    Task<ResponseBase<List<BookmarkLocationResponse>>> GetListBookmarkLocation(Guid userID);
    
    [Post("/api/v1/findroute/addbookmark")]
    Task<ResponseBase<bool>> AddBookmarkLocation([Body] BookmarkLocationRequest request);
    
    [Post("/api/v1/findroute/deletebookmark")]
    Task<ResponseBase<bool>> DeleteBookmarkLocation([Body] BookmarkLocationRequest request);
    
    [Get("/api/v1/vehicletype/getvehicletype")]
    Task<ResponseBase<List<VehicleTypeResponse>>> GetListVehicleType();
}
