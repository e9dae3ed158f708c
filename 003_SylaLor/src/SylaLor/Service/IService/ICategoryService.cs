/*
 * Declares the category lookups as a Refit interface. Parameters with no attribute, such as name,
 * culture and appID, go into the query string, and the two BGT lists are parameterless GETs.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public partial interface ICategoryService
    {
        [Post("/api/Category/GetLovByName")]
        Task<ResponseBase<List<CategoryResponse>>> GetListCategorybyName(string name, string culture);

        [Get("/api/category/brandlookup")]
        Task<ResponseBase<List<BrandCompanyResponse>>> GetListBrandLookUp(int appID);

        [Get("/api/category/listbgtprovince")]
        Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtProvince();

        [Get("/api/category/listbgttransporttype")]
        Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtTransportType();

    }
}
