/*
 * Refit client for landmarks: it reads a user's landmark groups and categories and saves which
 * groups are visible. It loads landmarks by group, by category, or as polygons.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface ILandmarkService
{
    [Get("/api/v1/userlandmarkgroup/getalllandmarkgroupbyuserid")]
    Task<ResponseBase<List<UserLandmarkGroupRespone>>> GetLandmarkGroupByUserId(Guid userId);
    
    [Get("/api/v1/landmarkcategory/getalllandmarkcategorybyuserid")]
    Task<ResponseBase<List<UserLandmarkGroupRespone>>> GetLandmarkCategoryByUserId(Guid userId);
    
    [Post("/api/v1/configvisiblegrouplandmark/insertconfigvisiblegrouplandmark")]
    Task<ResponseBase<bool>> UpdateLandmarkGroup([Body] UserLandmarkGroupRequest request);

    /// <summary>
    /// The group IDs travel as one string query value, not as a collection.
    /// </summary>
    [Get("/api/v1/landmark/getlandmarkbygroupid")]
    Task<ResponseBase<List<LandmarkResponse>>> GetDataLandmarkByGroupId(string listLandmarksGroupID);
    
    [Get("/api/v1/landmark/getlandmarkbycategory")]
    Task<ResponseBase<List<LandmarkResponse>>> GetDataLandmarkByCategory(string listLandmarksCategory);

    /// <summary>
    /// The catalogue filter is fixed in the route, so this call takes no arguments and Refit adds
    /// nothing to that query string.
    /// </summary>
    [Get("/api/v1/landmark/polygon?FK_LandmarkCatalogueID=220")]
    Task<ResponseBase<List<LandmarkResponse>>> GetListBoundary();
}
